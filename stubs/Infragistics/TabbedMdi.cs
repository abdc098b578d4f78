// Stand-in for Infragistics.Win.UltraWinTabbedMdi (the Infragistics WinForms library is not available here):
// a strip of tabs, one per MDI child of the form, above the MDI area.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>Stand-in: settings of the tab groups (kept only).</summary>
    public class MdiTabGroupSettings
    {
        /// <summary>
        /// In this stub these four settings are only stored and nothing reads them, whereas
        /// Infragistics draws the tab groups by them.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    /// <summary>Stand-in: settings of the tabs; <see cref="AllowClose"/> puts a close button after each tab.</summary>
    public class MdiTabSettings
    {
        /// <summary>
        /// Of these, this stub reads only AllowClose, and only when a child's tab is first made;
        /// the appearances, form icon and hot-tracking are kept but never shown, unlike in
        /// Infragistics, which draws them.
        /// </summary>
        public Appearance ActiveTabAppearance { get; set; }
        public DefaultableBoolean AllowClose { get; set; }
        public DefaultableBoolean DisplayFormIcon { get; set; }
        public DefaultableBoolean HotTrack { get; set; }
        public Appearance HotTrackTabAppearance { get; set; }
    }

    /// <summary>
    /// Stand-in: shows each MDI child of <see cref="MdiParent"/> maximized, with a tab (its title) that activates it.
    /// </summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private readonly ToolStrip strip = new ToolStrip();
        private readonly Dictionary<Form, ToolStripItem[]> tabs = new Dictionary<Form, ToolStripItem[]>();
        private Form mdiParent;

        public UltraTabbedMdiManager()
        {
            this.TabGroupSettings = new MdiTabGroupSettings();
            this.TabSettings = new MdiTabSettings();
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Top;
            strip.Visible = false;
        }

        public UltraTabbedMdiManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public MdiTabGroupSettings TabGroupSettings { get; private set; }
        public MdiTabSettings TabSettings { get; private set; }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null)
                {
                    mdiParent.MdiChildActivate -= Sync;
                    mdiParent.Controls.Remove(strip);
                }
                mdiParent = value;
                if (value != null)
                {
                    value.MdiChildActivate += Sync;
                    value.Controls.Add(strip);
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void Sync(object sender, EventArgs e)
        {
            foreach (Form child in mdiParent.MdiChildren.Where(f => !tabs.ContainsKey(f) && !f.IsDisposed))
            {
                Form form = child;
                ToolStripButton tab = new ToolStripButton(form.Text);
                tab.Click += (s, a) => form.Activate();
                ToolStripButton close = new ToolStripButton("×");
                close.ToolTipText = "閉じる";
                close.Click += (s, a) => form.Close();
                close.Visible = TabSettings.AllowClose == DefaultableBoolean.True;
                tabs[form] = new ToolStripItem[] { tab, close };
                strip.Items.AddRange(tabs[form]);
                form.TextChanged += (s, a) => tab.Text = form.Text;
                form.FormClosed += (s, a) => Remove(form);
                form.WindowState = FormWindowState.Maximized;
            }
            foreach (KeyValuePair<Form, ToolStripItem[]> pair in tabs)
            {
                ((ToolStripButton)pair.Value[0]).Checked = pair.Key == mdiParent.ActiveMdiChild;
            }
            ShowStrip();
        }

        private void Remove(Form form)
        {
            foreach (ToolStripItem item in tabs[form])
            {
                strip.Items.Remove(item);
                item.Dispose();
            }
            tabs.Remove(form);
            ShowStrip();
        }

        // The strip is docked last, just outside the MDI area, inside the toolbars and panes.
        private void ShowStrip()
        {
            mdiParent.Controls.SetChildIndex(strip, 0);
            strip.Visible = tabs.Count > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                strip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
