// Stand-in for Infragistics.Win.UltraWinDock (the Infragistics WinForms library is not available here):
// panes docked to a side of the form in panels that the user can resize; the layout is saved as XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>Stand-in: side of the form a dock area is on.</summary>
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom }

    /// <summary>Stand-in: default pane settings (kept only).</summary>
    public class PaneSettings
    {
        public bool ForceSerialization { get; set; }
    }

    /// <summary>Stand-in: settings of the window navigator (kept only).</summary>
    public class NavigatorSettings
    {
        public Appearance ItemDescriptionAreaAppearance { get; set; }
        public string MdiListCaption { get; set; }
        public Appearance SelectedItemAppearance { get; set; }
    }

    /// <summary>Stand-in: keeps the dock areas and their panes and saves/loads their sizes and states.</summary>
    public class UltraDockManager : LayoutComponent, ISupportInitialize
    {
        private bool visible = true;

        public UltraDockManager()
        {
            this.DockAreas = new DockAreasCollection(this);
            this.DefaultGroupSettings = new PaneSettings();
            this.DefaultPaneSettings = new PaneSettings();
            this.NavigatorSettings = new NavigatorSettings();
        }

        public UltraDockManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public DockAreasCollection DockAreas { get; private set; }
        public PaneSettings DefaultGroupSettings { get; private set; }
        public PaneSettings DefaultPaneSettings { get; private set; }
        public NavigatorSettings NavigatorSettings { get; private set; }

        /// <summary>Shows or hides all dock areas.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                foreach (DockAreaPane area in DockAreas)
                {
                    area.Apply();
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Writes each dock area's size and each pane's tab text and open/closed state as XML.</summary>
        public void SaveAsXML(string filename)
        {
            SaveLayout(filename);
        }

        internal override XmlDocument ToXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement top = (XmlElement)doc.AppendChild(doc.CreateElement("DockLayout"));
            foreach (DockAreaPane area in DockAreas)
            {
                XmlElement a = (XmlElement)top.AppendChild(doc.CreateElement("DockArea"));
                a.SetAttribute("Key", area.Key);
                a.SetAttribute("Width", XmlConvert.ToString(area.Size.Width));
                a.SetAttribute("Height", XmlConvert.ToString(area.Size.Height));
                foreach (DockablePaneBase pane in area.Panes)
                {
                    XmlElement p = (XmlElement)a.AppendChild(doc.CreateElement("Pane"));
                    p.SetAttribute("Key", pane.Key);
                    p.SetAttribute("TextTab", pane.TextTab);
                    p.SetAttribute("Closed", XmlConvert.ToString(pane.Closed));
                }
            }
            return doc;
        }

        /// <summary>Applies a layout written by <see cref="SaveAsXML"/> to the areas and panes with the same keys.</summary>
        public void LoadFromXML(string filename)
        {
            LoadLayout(filename);
        }

        internal override void Read(XmlDocument doc)
        {
            if (doc.DocumentElement.Name != "DockLayout")
            {
                throw new FormatException("Not a dock layout.");
            }
            foreach (XmlElement a in doc.DocumentElement.SelectNodes("DockArea"))
            {
                if (!DockAreas.Exists(a.GetAttribute("Key")))
                {
                    continue;
                }
                DockAreaPane area = DockAreas[a.GetAttribute("Key")];
                area.Size = new Size(XmlConvert.ToInt32(a.GetAttribute("Width")), XmlConvert.ToInt32(a.GetAttribute("Height")));
                foreach (XmlElement p in a.SelectNodes("Pane"))
                {
                    if (area.Panes.Exists(p.GetAttribute("Key")))
                    {
                        DockablePaneBase pane = area.Panes[p.GetAttribute("Key")];
                        pane.TextTab = p.GetAttribute("TextTab");
                        pane.Closed = XmlConvert.ToBoolean(p.GetAttribute("Closed"));
                    }
                }
            }
        }
    }

    /// <summary>Stand-in: the manager's dock areas.</summary>
    public class DockAreasCollection : KeyedList<DockAreaPane>
    {
        private readonly UltraDockManager manager;

        internal DockAreasCollection(UltraDockManager manager)
        {
            this.manager = manager;
        }

        internal override string KeyOf(DockAreaPane item) { return item.Key; }

        public void Add(DockAreaPane area)
        {
            area.Manager = manager;
            list.Add(area);
            area.Apply();
        }

        public void AddRange(DockAreaPane[] areas)
        {
            foreach (DockAreaPane area in areas)
            {
                Add(area);
            }
        }
    }

    /// <summary>
    /// Stand-in: the panes docked together on one side of the form, shown by a <see cref="WindowDockingArea"/>.
    /// <see cref="Size"/> is its width (left/right) or height (top/bottom); setting it lays the form out again.
    /// </summary>
    public class DockAreaPane
    {
        internal WindowDockingArea window;
        private Size size = new Size(200, 200);
        private Size minimumSize;
        private Size maximumSize;

        public DockAreaPane(DockedLocation dockedLocation, string key)
        {
            this.DockedLocation = dockedLocation;
            this.Key = key;
            this.Panes = new DockablePanesCollection(this);
        }

        public string Key { get; private set; }
        public DockedLocation DockedLocation { get; private set; }
        public DockablePanesCollection Panes { get; private set; }
        public UltraDockManager Manager { get; internal set; }

        public Size Size
        {
            get { return size; }
            set { size = Limit(value); Apply(); }
        }

        /// <summary>Smallest size the user may give it (0 = no limit).</summary>
        public Size MinimumSize { get { return minimumSize; } set { minimumSize = value; Size = size; } }

        /// <summary>Largest size the user may give it (0 = no limit).</summary>
        public Size MaximumSize { get { return maximumSize; } set { maximumSize = value; Size = size; } }

        private Size Limit(Size s)
        {
            int w = Math.Max(s.Width, minimumSize.Width), h = Math.Max(s.Height, minimumSize.Height);
            if (maximumSize.Width > 0) w = Math.Min(w, maximumSize.Width);
            if (maximumSize.Height > 0) h = Math.Min(h, maximumSize.Height);
            return new Size(w, h);
        }

        internal void Apply()
        {
            if (window != null)
            {
                window.Apply();
            }
        }
    }

    /// <summary>Stand-in: the panes of a dock area.</summary>
    public class DockablePanesCollection : KeyedList<DockablePaneBase>
    {
        private readonly DockAreaPane area;

        internal DockablePanesCollection(DockAreaPane area)
        {
            this.area = area;
        }

        internal override string KeyOf(DockablePaneBase item) { return item.Key; }

        public void Add(DockablePaneBase pane)
        {
            pane.DockAreaPane = area;
            list.Add(pane);
            area.Apply();
        }

        public void AddRange(DockablePaneBase[] panes)
        {
            foreach (DockablePaneBase pane in panes)
            {
                Add(pane);
            }
        }
    }

    /// <summary>Stand-in: a pane; it shows in a <see cref="DockableWindow"/> under a caption of its <see cref="TextTab"/>.</summary>
    public abstract class DockablePaneBase
    {
        internal DockableWindow window;
        private string text;
        private string textTab;
        private bool closed;

        protected DockablePaneBase(string key, string text)
        {
            this.Key = key;
            this.text = text;
        }

        public string Key { get; private set; }
        public DockAreaPane DockAreaPane { get; internal set; }

        public string Text
        {
            get { return text; }
            set { text = value; Apply(); }
        }

        /// <summary>The text on the pane's tab/caption (the <see cref="Text"/> unless set).</summary>
        public string TextTab
        {
            get { return textTab ?? text; }
            set { textTab = value; Apply(); }
        }

        public bool Closed
        {
            get { return closed; }
            set { closed = value; Apply(); }
        }

        public void Close() { Closed = true; }
        public void Show() { Closed = false; }

        private void Apply()
        {
            if (DockAreaPane != null)
            {
                DockAreaPane.Apply();
            }
        }
    }

    /// <summary>Stand-in: a pane holding one control.</summary>
    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(string key, string text, Control control) : base(key, text)
        {
            this.Control = control;
        }

        public Control Control { get; private set; }
    }

    /// <summary>
    /// Stand-in: the panel docked to a side of the form that shows a <see cref="DockAreaPane"/>; it holds the
    /// <see cref="DockableWindow"/>s of its panes and is resized by dragging its inner edge.
    /// </summary>
    public class WindowDockingArea : Panel
    {
        private const int Grip = 5;
        private DockAreaPane pane;
        private Point dragStart;
        private Size dragSize;
        private bool dragging;

        public DockAreaPane DockAreaPane
        {
            get { return pane; }
            set
            {
                pane = value;
                value.window = this;
                bool left = value.DockedLocation == DockedLocation.DockedLeft, right = value.DockedLocation == DockedLocation.DockedRight;
                bool top = value.DockedLocation == DockedLocation.DockedTop;
                Dock = left ? DockStyle.Left : right ? DockStyle.Right : top ? DockStyle.Top : DockStyle.Bottom;
                Padding = new Padding(right ? Grip : 0, value.DockedLocation == DockedLocation.DockedBottom ? Grip : 0, left ? Grip : 0, top ? Grip : 0);
                Cursor = Across ? Cursors.SizeWE : Cursors.SizeNS;
                Apply();
            }
        }

        private bool Across { get { return Dock == DockStyle.Left || Dock == DockStyle.Right; } }

        internal void Apply()
        {
            if (pane == null)
            {
                return;
            }
            SuspendLayout();
            List<DockableWindow> open = Controls.OfType<DockableWindow>().Where(w => w.Pane != null).ToList();
            open.ForEach(w => w.Apply());
            open.RemoveAll(w => w.Pane.Closed);
            // Several open panes share the area one after another along it (the last fills the rest).
            for (int i = 0; i < open.Count; i++)
            {
                open[i].Dock = i == open.Count - 1 ? DockStyle.Fill : Across ? DockStyle.Top : DockStyle.Left;
                open[i].Size = new Size(ClientSize.Width / open.Count, ClientSize.Height / open.Count);
                open[i].BringToFront();
            }
            if (Across) Width = pane.Size.Width; else Height = pane.Size.Height;
            Visible = open.Count > 0 && (pane.Manager == null || pane.Manager.Visible);
            ResumeLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Apply();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragging = pane != null && e.Button == MouseButtons.Left;
            dragStart = Control.MousePosition;
            dragSize = pane == null ? Size.Empty : pane.Size;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                Point p = Control.MousePosition;
                int d = Across ? p.X - dragStart.X : p.Y - dragStart.Y;
                if (Dock == DockStyle.Right || Dock == DockStyle.Bottom)
                {
                    d = -d;
                }
                pane.Size = Across ? new Size(Math.Max(Grip, dragSize.Width + d), dragSize.Height) : new Size(dragSize.Width, Math.Max(Grip, dragSize.Height + d));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }

    /// <summary>Stand-in: the panel that shows one pane: a caption and the pane's control.</summary>
    public class DockableWindow : Panel
    {
        private readonly Label caption = new Label();
        private DockablePaneBase pane;

        public DockableWindow()
        {
            caption.Dock = DockStyle.Top;
            caption.Height = 22;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.BackColor = SystemColors.ActiveCaption;
            caption.ForeColor = SystemColors.ActiveCaptionText;
            Controls.Add(caption);
        }

        public DockablePaneBase Pane
        {
            get { return pane; }
            set
            {
                pane = value;
                value.window = this;
                DockableControlPane controlPane = value as DockableControlPane;
                if (controlPane != null && controlPane.Control != null && controlPane.Control.Parent != this)
                {
                    controlPane.Control.Dock = DockStyle.Fill;
                    Controls.Add(controlPane.Control);
                    controlPane.Control.BringToFront();
                }
                if (value.DockAreaPane != null)
                {
                    value.DockAreaPane.Apply();
                }
            }
        }

        internal void Apply()
        {
            caption.Text = pane.TextTab;
            Visible = !pane.Closed;
        }
    }

    /// <summary>Stand-in: the fly-out of unpinned panes (panes are not unpinned here; it stays empty and hidden,
    /// so that the size a designer gives it covers nothing).</summary>
    public class AutoHideControl : Control
    {
        public AutoHideControl() { Visible = false; }
    }

    /// <summary>Stand-in: the tabs of unpinned panes on one side (panes are not unpinned here; it stays empty and hidden).</summary>
    public class UnpinnedTabArea : Control
    {
        public UnpinnedTabArea() { Visible = false; }
    }
}
