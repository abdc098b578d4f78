// Stand-in for Infragistics.Win.UltraWinToolbars (the Infragistics WinForms library is not available here):
// tools kept by key in the manager and shown on MenuStrip/ToolStrip bars; the layout is saved as XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Stand-in: side of the form a toolbar is docked to.</summary>
    public enum DockedPosition { Top, Bottom, Left, Right }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>Stand-in: an item of a list tool (no list tools here; always null).</summary>
    public class ListToolItem
    {
    }

    /// <summary>Stand-in: the tool that was clicked.</summary>
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem)
        {
            this.Tool = tool;
            this.ListToolItem = listToolItem;
        }

        public ToolBase Tool { get; private set; }
        public ListToolItem ListToolItem { get; private set; }
    }

    /// <summary>Stand-in: properties shared by a root tool and all its instances; a change shows everywhere.</summary>
    public class SharedProps
    {
        private readonly ToolBase tool;
        private string caption = "";
        private string toolTipText = "";
        private bool visible = true;
        private bool enabled = true;
        private Shortcut shortcut = Shortcut.None;

        internal SharedProps(ToolBase tool)
        {
            this.tool = tool;
        }

        public string Caption { get { return caption; } set { caption = value ?? ""; tool.Refresh(); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value ?? ""; tool.Refresh(); } }
        public bool Visible { get { return visible; } set { visible = value; tool.Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; tool.Refresh(); } }
        public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; tool.Refresh(); } }
    }

    /// <summary>Stand-in: properties of one place a tool shows.</summary>
    public class InstanceProps
    {
        private readonly ToolBase tool;
        private bool isFirstInGroup;

        internal InstanceProps(ToolBase tool)
        {
            this.tool = tool;
        }

        /// <summary>A separator goes before the tool.</summary>
        public bool IsFirstInGroup
        {
            get { return isFirstInGroup; }
            set { isFirstInGroup = value; if (tool.Root.manager != null) tool.Root.manager.LayoutChanged(); }
        }
    }

    /// <summary>
    /// Stand-in: a tool. The one in the manager's Tools is the root; each place on a toolbar or popup
    /// holds an instance that shares the root's SharedProps.
    /// </summary>
    public abstract class ToolBase
    {
        internal ToolBase root;
        internal UltraToolbarsManager manager;
        // The menu/toolbar items that show the tool now (kept on the root).
        internal readonly List<ToolStripItem> items = new List<ToolStripItem>();

        protected ToolBase(string key)
        {
            this.Key = key;
            this.SharedProps = new SharedProps(this);
            this.InstanceProps = new InstanceProps(this);
        }

        public string Key { get; private set; }
        public SharedProps SharedProps { get; private set; }
        public InstanceProps InstanceProps { get; private set; }

        internal ToolBase Root { get { return root ?? this; } }

        internal ToolBase NewInstance()
        {
            ToolBase t = (ToolBase)MemberwiseClone();
            t.root = Root;
            t.InstanceProps = new InstanceProps(t);
            return t;
        }

        /// <summary>Makes an item for this instance, in a menu or on a toolbar.</summary>
        internal virtual ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += (s, e) => OnClick();
            return item;
        }

        internal virtual void OnClick()
        {
            if (Root.manager != null)
            {
                Root.manager.OnToolClick(this);
            }
        }

        internal void Refresh()
        {
            foreach (ToolStripItem item in Root.items)
            {
                Apply(item);
            }
        }

        internal virtual void Apply(ToolStripItem item)
        {
            SharedProps p = Root.SharedProps;
            item.Available = p.Visible;
            if (item is ToolStripSeparator)
            {
                return;
            }
            item.Text = p.Caption;
            item.ToolTipText = p.ToolTipText;
            item.Enabled = p.Enabled;
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.ShortcutKeys = (Keys)p.Shortcut;
            }
        }
    }

    /// <summary>Stand-in: a plain button or menu command.</summary>
    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    /// <summary>Stand-in: a button that toggles <see cref="Checked"/> on each click (shared by all instances).</summary>
    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key) : base(key) { }

        public bool Checked
        {
            get { return ((StateButtonTool)Root).isChecked; }
            set { ((StateButtonTool)Root).isChecked = value; Refresh(); }
        }

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override void Apply(ToolStripItem item)
        {
            base.Apply(item);
            if (item is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)item).Checked = Checked;
            }
            else if (item is ToolStripButton)
            {
                ((ToolStripButton)item).Checked = Checked;
            }
        }
    }

    /// <summary>Stand-in: a text that is not clicked (e.g. an information bar).</summary>
    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            return new ToolStripLabel();
        }
    }

    /// <summary>Stand-in: a menu holding tools; all its instances show the same <see cref="Tools"/>.</summary>
    public class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection tools;

        public PopupMenuTool(string key) : base(key)
        {
            tools = new ToolsCollection(this);
        }

        public ToolsCollection Tools { get { return ((PopupMenuTool)Root).tools; } }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            Tools.Fill(item.DropDownItems, true);
            return item;
        }
    }

    /// <summary>Stand-in: the tool instances on a toolbar or popup, in order.</summary>
    public class ToolsCollection : KeyedList<ToolBase>
    {
        private readonly object owner;

        internal ToolsCollection(object owner)
        {
            this.owner = owner;
        }

        private UltraToolbarsManager Manager
        {
            get
            {
                PopupMenuTool popup = owner as PopupMenuTool;
                return popup != null ? popup.Root.manager : ((UltraToolbarBase)owner).manager;
            }
        }

        internal override string KeyOf(ToolBase item) { return item.Key; }

        /// <summary>Adds an instance of the manager's root tool with that key at the end.</summary>
        public ToolBase AddTool(string key) { return InsertTool(list.Count, key); }

        /// <summary>Adds an instance of the manager's root tool with that key at the index.</summary>
        public ToolBase InsertTool(int index, string key)
        {
            UltraToolbarsManager m = Manager;
            if (m == null)
            {
                throw new InvalidOperationException("The toolbar or popup is not in a toolbars manager.");
            }
            ToolBase tool = m.Tools[key].NewInstance();
            list.Insert(index, tool);
            m.LayoutChanged();
            return tool;
        }

        public void Remove(ToolBase tool)
        {
            if (list.Remove(tool) && Manager != null)
            {
                Manager.LayoutChanged();
            }
        }

        public void Clear()
        {
            list.Clear();
            if (Manager != null)
            {
                Manager.LayoutChanged();
            }
        }

        internal void RemoveInstancesOf(ToolBase root) { list.RemoveAll(t => t.Root == root); }

        /// <summary>Makes the items of these tools, a separator before each first-in-group tool.</summary>
        internal void Fill(ToolStripItemCollection items, bool inMenu)
        {
            foreach (ToolBase tool in list)
            {
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
                {
                    Show(tool, new ToolStripSeparator(), items);
                }
                Show(tool, tool.CreateItem(inMenu), items);
            }
        }

        private static void Show(ToolBase tool, ToolStripItem item, ToolStripItemCollection items)
        {
            tool.Root.items.Add(item);
            item.Tag = tool;
            tool.Apply(item);
            items.Add(item);
        }
    }

    /// <summary>Stand-in: the manager's root tools, by key.</summary>
    public class RootToolsCollection : KeyedList<ToolBase>
    {
        private readonly UltraToolbarsManager manager;

        internal RootToolsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        internal override string KeyOf(ToolBase item) { return item.Key; }

        public void Add(ToolBase tool)
        {
            CheckNew(tool.Key);
            tool.manager = manager;
            list.Add(tool);
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                Add(tool);
            }
        }

        /// <summary>Removes the root tool and every instance of it on toolbars and popups.</summary>
        public void Remove(ToolBase tool)
        {
            ToolBase root = tool.Root;
            if (!list.Remove(root))
            {
                return;
            }
            foreach (UltraToolbar bar in manager.Toolbars)
            {
                bar.Tools.RemoveInstancesOf(root);
            }
            foreach (PopupMenuTool popup in list.OfType<PopupMenuTool>())
            {
                popup.Tools.RemoveInstancesOf(root);
            }
            root.manager = null;
            manager.LayoutChanged();
        }
    }

    /// <summary>Stand-in: a bar holding tool instances.</summary>
    public abstract class UltraToolbarBase
    {
        internal UltraToolbarsManager manager;

        protected UltraToolbarBase(string key)
        {
            this.Key = key;
            this.Tools = new ToolsCollection(this);
        }

        public string Key { get; private set; }
        public ToolsCollection Tools { get; private set; }

        protected void Changed()
        {
            if (manager != null)
            {
                manager.LayoutChanged();
            }
        }
    }

    /// <summary>Stand-in: a toolbar, shown as a ToolStrip (a MenuStrip if it is the main menu bar).</summary>
    public class UltraToolbar : UltraToolbarBase
    {
        private string text = "";
        private bool visible = true;
        private bool isMainMenuBar;
        private int dockedRow;
        private int dockedColumn;
        private DockedPosition dockedPosition = DockedPosition.Top;

        public UltraToolbar(string key) : base(key) { }

        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool IsMainMenuBar { get { return isMainMenuBar; } set { isMainMenuBar = value; Changed(); } }
        public DockedPosition DockedPosition { get { return dockedPosition; } set { dockedPosition = value; Changed(); } }
        /// <summary>Row within the dock area (0 = outermost).</summary>
        public int DockedRow { get { return dockedRow; } set { dockedRow = value; Changed(); } }
        /// <summary>Place within the row (0 = first).</summary>
        public int DockedColumn { get { return dockedColumn; } set { dockedColumn = value; Changed(); } }
    }

    /// <summary>Stand-in: the manager's toolbars, by key.</summary>
    public class ToolbarsCollection : KeyedList<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;

        internal ToolbarsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        internal override string KeyOf(UltraToolbar item) { return item.Key; }

        public void Add(UltraToolbar toolbar)
        {
            CheckNew(toolbar.Key);
            toolbar.manager = manager;
            list.Add(toolbar);
            manager.LayoutChanged();
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
            {
                Add(toolbar);
            }
        }

        /// <summary>Adds an empty toolbar docked at the top, below the others.</summary>
        public UltraToolbar AddToolbar(string key)
        {
            UltraToolbar toolbar = new UltraToolbar(key);
            toolbar.DockedRow = list.Count == 0 ? 0 : list.Max(t => t.DockedRow) + 1;
            Add(toolbar);
            return toolbar;
        }
    }

    /// <summary>
    /// Stand-in: keeps the tools and toolbars, shows them in its <see cref="UltraToolbarsDockArea"/>s and
    /// raises <see cref="ToolClick"/> once per click with the tool clicked.
    /// </summary>
    public class UltraToolbarsManager : LayoutComponent, ISupportInitialize
    {
        internal readonly List<UltraToolbarsDockArea> areas = new List<UltraToolbarsDockArea>();
        private int updateCount;
        private bool layoutDirty;
        private bool visible = true;

        public UltraToolbarsManager()
        {
            this.Tools = new RootToolsCollection(this);
            this.Toolbars = new ToolbarsCollection(this);
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public event ToolClickEventHandler ToolClick;

        public RootToolsCollection Tools { get; private set; }
        public ToolbarsCollection Toolbars { get; private set; }

        /// <summary>Shows or hides all toolbars.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                foreach (UltraToolbarsDockArea area in areas)
                {
                    area.Visible = value;
                }
            }
        }

        internal void OnToolClick(ToolBase tool)
        {
            if (ToolClick != null)
            {
                ToolClick(this, new ToolClickEventArgs(tool, null));
            }
        }

        /// <summary>Holds back rebuilding the bars until the matching EndUpdate (calls may nest).</summary>
        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                if (layoutDirty)
                {
                    Rebuild();
                }
                else
                {
                    areas.ForEach(a => a.Arrange());
                }
            }
        }

        internal bool IsUpdating { get { return updateCount > 0; } }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        internal void LayoutChanged()
        {
            layoutDirty = true;
            if (updateCount == 0)
            {
                Rebuild();
            }
        }

        private void Rebuild()
        {
            layoutDirty = false;
            foreach (ToolBase tool in Tools)
            {
                tool.items.Clear();
            }
            foreach (UltraToolbarsDockArea area in areas)
            {
                area.Rebuild(Toolbars.Where(t => t.DockedPosition == area.DockedPosition && t.Visible));
            }
        }

        /// <summary>Height (width for left/right) of the dock area of that side.</summary>
        public int GetDockHeight(DockedPosition dockArea)
        {
            UltraToolbarsDockArea area = areas.Find(a => a.DockedPosition == dockArea);
            if (area == null)
            {
                return 0;
            }
            return (dockArea == DockedPosition.Left || dockArea == DockedPosition.Right) ? area.Width : area.Height;
        }

        /// <summary>Writes every tool and toolbar (keys, captions, states, places) as XML.</summary>
        public void SaveAsXml(string filename, bool saveCustomizations)
        {
            // The saveCustomizations argument is ignored in this stub, and the whole layout is
            // always written in this stub's own XML, whereas Infragistics uses the flag to choose
            // whether the user's customizations are saved.
            SaveLayout(filename);
        }

        internal override XmlDocument ToXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement top = (XmlElement)doc.AppendChild(doc.CreateElement("ToolbarsLayout"));
            foreach (ToolBase tool in Tools)
            {
                XmlElement e = Child(top, "Tool");
                e.SetAttribute("Type", tool.GetType().Name);
                e.SetAttribute("Key", tool.Key);
                e.SetAttribute("Caption", tool.SharedProps.Caption);
                e.SetAttribute("ToolTipText", tool.SharedProps.ToolTipText);
                e.SetAttribute("Visible", XmlConvert.ToString(tool.SharedProps.Visible));
                e.SetAttribute("Enabled", XmlConvert.ToString(tool.SharedProps.Enabled));
                e.SetAttribute("Shortcut", tool.SharedProps.Shortcut.ToString());
                if (tool is StateButtonTool)
                {
                    e.SetAttribute("Checked", XmlConvert.ToString(((StateButtonTool)tool).Checked));
                }
                if (tool is PopupMenuTool)
                {
                    WriteInstances(e, ((PopupMenuTool)tool).Tools);
                }
            }
            foreach (UltraToolbar bar in Toolbars)
            {
                XmlElement e = Child(top, "Toolbar");
                e.SetAttribute("Key", bar.Key);
                e.SetAttribute("Text", bar.Text);
                e.SetAttribute("Visible", XmlConvert.ToString(bar.Visible));
                e.SetAttribute("IsMainMenuBar", XmlConvert.ToString(bar.IsMainMenuBar));
                e.SetAttribute("DockedPosition", bar.DockedPosition.ToString());
                e.SetAttribute("DockedRow", XmlConvert.ToString(bar.DockedRow));
                e.SetAttribute("DockedColumn", XmlConvert.ToString(bar.DockedColumn));
                WriteInstances(e, bar.Tools);
            }
            return doc;
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
        }

        private static void WriteInstances(XmlElement parent, ToolsCollection tools)
        {
            foreach (ToolBase tool in tools)
            {
                XmlElement e = Child(parent, "Instance");
                e.SetAttribute("Key", tool.Key);
                e.SetAttribute("IsFirstInGroup", XmlConvert.ToString(tool.InstanceProps.IsFirstInGroup));
            }
        }

        /// <summary>
        /// Replaces all tools and toolbars with those written by <see cref="SaveAsXml"/>. The file is read in
        /// full first, so a file that cannot be read throws and leaves the current layout as it is.
        /// </summary>
        public void LoadFromXml(string filename)
        {
            // Only the XML that SaveAsXml here writes is read: the root must be ToolbarsLayout and
            // each tool type must be one that NewTool knows, or FormatException is thrown.
            LoadLayout(filename);
        }

        internal override void Read(XmlDocument doc)
        {
            if (doc.DocumentElement.Name != "ToolbarsLayout")
            {
                throw new FormatException("Not a toolbar layout.");
            }
            UltraToolbarsManager loaded = new UltraToolbarsManager();
            loaded.BeginUpdate();
            XmlNodeList toolNodes = doc.DocumentElement.SelectNodes("Tool");
            foreach (XmlElement e in toolNodes)
            {
                ToolBase tool = NewTool(e.GetAttribute("Type"), e.GetAttribute("Key"));
                tool.SharedProps.Caption = e.GetAttribute("Caption");
                tool.SharedProps.ToolTipText = e.GetAttribute("ToolTipText");
                tool.SharedProps.Visible = XmlConvert.ToBoolean(e.GetAttribute("Visible"));
                tool.SharedProps.Enabled = XmlConvert.ToBoolean(e.GetAttribute("Enabled"));
                tool.SharedProps.Shortcut = (Shortcut)Enum.Parse(typeof(Shortcut), e.GetAttribute("Shortcut"));
                if (tool is StateButtonTool)
                {
                    ((StateButtonTool)tool).Checked = XmlConvert.ToBoolean(e.GetAttribute("Checked"));
                }
                loaded.Tools.Add(tool);
            }
            foreach (XmlElement e in toolNodes)
            {
                PopupMenuTool popup = loaded.Tools[e.GetAttribute("Key")] as PopupMenuTool;
                if (popup != null)
                {
                    ReadInstances(e, popup.Tools);
                }
            }
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Toolbar"))
            {
                UltraToolbar bar = new UltraToolbar(e.GetAttribute("Key"));
                bar.Text = e.GetAttribute("Text");
                bar.Visible = XmlConvert.ToBoolean(e.GetAttribute("Visible"));
                bar.IsMainMenuBar = XmlConvert.ToBoolean(e.GetAttribute("IsMainMenuBar"));
                bar.DockedPosition = (DockedPosition)Enum.Parse(typeof(DockedPosition), e.GetAttribute("DockedPosition"));
                bar.DockedRow = XmlConvert.ToInt32(e.GetAttribute("DockedRow"));
                bar.DockedColumn = XmlConvert.ToInt32(e.GetAttribute("DockedColumn"));
                loaded.Toolbars.Add(bar);
                ReadInstances(e, bar.Tools);
            }

            // Everything was read: take the loaded tools and toolbars over.
            Tools.list = loaded.Tools.list;
            Toolbars.list = loaded.Toolbars.list;
            Tools.list.ForEach(t => t.manager = this);
            Toolbars.list.ForEach(t => t.manager = this);
            LayoutChanged();
        }

        private static ToolBase NewTool(string type, string key)
        {
            switch (type)
            {
                case "ButtonTool": return new ButtonTool(key);
                case "StateButtonTool": return new StateButtonTool(key);
                case "LabelTool": return new LabelTool(key);
                case "PopupMenuTool": return new PopupMenuTool(key);
                // This stub has only these four tool types; Infragistics also has others, such as
                // combo box, text box and list tools.
                default: throw new FormatException("Unknown tool type " + type);
            }
        }

        private static void ReadInstances(XmlElement parent, ToolsCollection tools)
        {
            foreach (XmlElement e in parent.SelectNodes("Instance"))
            {
                tools.AddTool(e.GetAttribute("Key")).InstanceProps.IsFirstInGroup = XmlConvert.ToBoolean(e.GetAttribute("IsFirstInGroup"));
            }
        }
    }

    /// <summary>
    /// Stand-in: the panel on one side of the form that shows the manager's toolbars docked there,
    /// row by row (<see cref="UltraToolbar.DockedRow"/>), left to right (<see cref="UltraToolbar.DockedColumn"/>).
    /// </summary>
    public class UltraToolbarsDockArea : Panel
    {
        private UltraToolbarsManager manager;
        private DockedPosition dockedPosition;

        public UltraToolbarsDockArea()
        {
            this.DockedPosition = DockedPosition.Top;
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                if (manager != null)
                {
                    manager.areas.Remove(this);
                }
                manager = value;
                if (value != null)
                {
                    value.areas.Add(this);
                    value.LayoutChanged();
                }
            }
        }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
                if (Vertical) Width = 0; else Height = 0;
            }
        }

        private bool Vertical
        {
            get { return dockedPosition == DockedPosition.Left || dockedPosition == DockedPosition.Right; }
        }

        internal void Rebuild(IEnumerable<UltraToolbar> toolbars)
        {
            SuspendLayout();
            // The old bars go after the current event (a click on one of them may be what changed the layout).
            List<Control> old = Controls.Cast<Control>().ToList();
            // What the form merged into the main menu bar (a maximised MDI child's buttons) goes on to the new one.
            MenuStrip oldMenu = old.OfType<MenuStrip>().FirstOrDefault();
            List<ToolStripItem> merged = oldMenu == null ? new List<ToolStripItem>() : oldMenu.Items.Cast<ToolStripItem>().Where(i => !(i.Tag is ToolBase)).ToList();
            bool firstMerged = merged.Count > 0 && oldMenu.Items.IndexOf(merged[0]) == 0;
            Controls.Clear();
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)(() => old.ForEach(c => c.Dispose())));
            }
            else
            {
                old.ForEach(c => c.Dispose());
            }
            foreach (UltraToolbar bar in toolbars.OrderBy(b => b.DockedRow).ThenBy(b => b.DockedColumn))
            {
                ToolStrip strip = bar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                strip.Dock = DockStyle.None;
                // Grips are hidden and no dragging is handled, so in this stub the user cannot
                // move or float a toolbar, as Infragistics toolbars allow.
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Text = bar.Text;
                strip.Tag = bar;
                if (Vertical)
                {
                    strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                }
                bar.Tools.Fill(strip.Items, bar.IsMainMenuBar);
                if (bar.IsMainMenuBar)
                {
                    for (int i = 0; i < merged.Count; i++)
                    {
                        strip.Items.Insert(i == 0 && firstMerged ? 0 : strip.Items.Count, merged[i]);
                    }
                }
                strip.SizeChanged += (s, e) => Arrange();
                Controls.Add(strip);
            }
            SetMainMenuStrip();
            ResumeLayout();
            Arrange();
        }

        /// <summary>Places the bars in their rows; the area is as thick as its rows.</summary>
        internal void Arrange()
        {
            if (manager == null || manager.IsUpdating)
            {
                return;
            }
            int across = 0;
            foreach (IGrouping<int, ToolStrip> row in Controls.OfType<ToolStrip>().GroupBy(s => ((UltraToolbar)s.Tag).DockedRow))
            {
                int along = 0, thickness = 0;
                foreach (ToolStrip strip in row)
                {
                    strip.Location = Vertical ? new Point(across, along) : new Point(along, across);
                    along += Vertical ? strip.Height : strip.Width;
                    thickness = Math.Max(thickness, Vertical ? strip.Width : strip.Height);
                }
                across += thickness;
            }
            if (Vertical) Width = across; else Height = across;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            SetMainMenuStrip();
        }

        // The main menu bar takes the form's Alt/mnemonic keys.
        private void SetMainMenuStrip()
        {
            Form form = FindForm();
            MenuStrip menu = Controls.OfType<MenuStrip>().FirstOrDefault();
            if (form != null && menu != null)
            {
                form.MainMenuStrip = menu;
            }
        }
    }
}
