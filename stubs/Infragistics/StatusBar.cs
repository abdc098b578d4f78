// Stand-in for Infragistics.Win.UltraWinStatusBar (the Infragistics WinForms library is not available here):
// a StatusStrip whose panels are labels found by key.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>Stand-in: a status bar with keyed panels.</summary>
    public class UltraStatusBar : StatusStrip
    {
        public UltraStatusBar()
        {
            this.Panels = new StatusPanelsCollection(this);
            // One row: panels that do not fit are left off rather than wrapped onto a second row.
            this.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        public StatusPanelsCollection Panels { get; private set; }
    }

    /// <summary>Stand-in: the panels of a status bar, by key.</summary>
    public class StatusPanelsCollection : KeyedList<UltraStatusPanel>
    {
        private readonly UltraStatusBar bar;

        internal StatusPanelsCollection(UltraStatusBar bar)
        {
            this.bar = bar;
        }

        internal override string KeyOf(UltraStatusPanel item) { return item.Key; }

        public UltraStatusPanel Add(string key)
        {
            UltraStatusPanel panel = new UltraStatusPanel(key);
            Add(panel);
            return panel;
        }

        public void Add(UltraStatusPanel panel)
        {
            list.Add(panel);
            bar.Items.Add(panel.label);
        }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (UltraStatusPanel panel in panels)
            {
                Add(panel);
            }
        }
    }

    /// <summary>Stand-in: a panel of fixed <see cref="Width"/> showing a text.</summary>
    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel label = new ToolStripStatusLabel();

        public UltraStatusPanel(string key)
        {
            this.Key = key;
            label.Name = key;
            label.AutoSize = false;
            label.Size = new Size(100, 20);
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.BorderSides = ToolStripStatusLabelBorderSides.All;
        }

        public string Key { get; private set; }
        public string Text { get { return label.Text; } set { label.Text = value; } }
        public int Width { get { return label.Width; } set { label.Width = value; } }
        public bool Visible { get { return label.Available; } set { label.Available = value; } }
    }
}
