// Stand-in for Infragistics.Win.Misc (the Infragistics WinForms library is not available here):
// the members the project calls, on plain WinForms controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>Stand-in: a plain button.</summary>
    public class UltraButton : Button
    {
    }

    /// <summary>Stand-in: a plain group box that accepts BeginInit/EndInit.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
