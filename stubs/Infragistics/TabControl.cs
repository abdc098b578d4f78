// Stand-in for Infragistics.Win.UltraWinTabControl (the Infragistics WinForms library is not available here):
// a TabControl whose tabs have keys.
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>Stand-in: a tab control with keyed <see cref="Tabs"/>.</summary>
    public class UltraTabControl : TabControl
    {
        public UltraTabControl()
        {
            this.Tabs = new UltraTabsCollection(this);
        }

        public UltraTabsCollection Tabs { get; private set; }

        /// <summary>The selected tab, or null.</summary>
        public UltraTab ActiveTab
        {
            get { return SelectedTab == null ? null : SelectedTab.Tag as UltraTab; }
            set { SelectedTab = value == null ? null : value.TabPage; }
        }
    }

    /// <summary>Stand-in: the tabs of a tab control, by key.</summary>
    public class UltraTabsCollection : KeyedList<UltraTab>
    {
        private readonly UltraTabControl control;

        internal UltraTabsCollection(UltraTabControl control)
        {
            this.control = control;
        }

        internal override string KeyOf(UltraTab item) { return item.Key; }

        public UltraTab Add(string key, string text)
        {
            UltraTab tab = new UltraTab(key, text);
            list.Add(tab);
            control.TabPages.Add(tab.TabPage);
            return tab;
        }

        public void Remove(UltraTab tab)
        {
            list.Remove(tab);
            control.TabPages.Remove(tab.TabPage);
        }

        public void Clear()
        {
            list.Clear();
            control.TabPages.Clear();
        }
    }

    /// <summary>Stand-in: a tab; its content goes in <see cref="TabPage"/>.</summary>
    public class UltraTab
    {
        internal UltraTab(string key, string text)
        {
            this.Key = key;
            this.TabPage = new TabPage(text);
            this.TabPage.Tag = this;
        }

        public string Key { get; set; }
        public string Text { get { return TabPage.Text; } set { TabPage.Text = value; } }
        public TabPage TabPage { get; private set; }
    }
}
