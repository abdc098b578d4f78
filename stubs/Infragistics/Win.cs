// Stand-in for Infragistics.Win (the Infragistics WinForms library is not available here):
// the appearance objects and enums the project sets. They are kept, not drawn.
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>Stand-in: true/false/default setting.</summary>
    public enum DefaultableBoolean { Default, True, False }

    /// <summary>Stand-in: gradient kind (the code only casts numbers to it).</summary>
    public enum GradientStyle { Default }

    /// <summary>Stand-in: button drawing kind (the code only casts numbers to it).</summary>
    public enum UIElementButtonStyle { Default }

    /// <summary>Stand-in: image shown in a tooltip.</summary>
    public enum ToolTipImage { Default }

    /// <summary>Stand-in: colours and font of an element.</summary>
    public class Appearance
    {
        private readonly FontData fontData = new FontData();

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color ForeColor { get; set; }
        public FontData FontData { get { return fontData; } }
    }

    /// <summary>Stand-in: font settings of an <see cref="Appearance"/>.</summary>
    public class FontData
    {
        public string BoldAsString { get; set; }
        public float SizeInPoints { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>Stand-in: where tab close buttons are.</summary>
    public enum TabCloseButtonLocation { Default, Tabs }

    /// <summary>Stand-in: tab drawing kind (the code only casts numbers to it).</summary>
    public enum TabStyle { Default }
}
