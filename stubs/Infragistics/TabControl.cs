// Stand-in for Infragistics.Win.UltraWinTabControl (the Infragistics WinForms library is not available here):
// a TabControl whose tabs have keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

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
    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly List<UltraTab> list = new List<UltraTab>();
        private readonly UltraTabControl control;

        internal UltraTabsCollection(UltraTabControl control)
        {
            this.control = control;
        }

        public int Count { get { return list.Count; } }
        public UltraTab this[int index] { get { return list[index]; } }

        public UltraTab this[string key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0)
                {
                    throw new KeyNotFoundException(key);
                }
                return list[i];
            }
        }

        public bool Exists(string key) { return IndexOf(key) >= 0; }

        public int IndexOf(string key)
        {
            return list.FindIndex(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
        }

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

        public IEnumerator<UltraTab> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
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
