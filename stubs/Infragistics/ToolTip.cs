// Stand-in for Infragistics.Win.UltraWinToolTip (the Infragistics WinForms library is not available here):
// a title-and-text tooltip per control, shown by a WinForms ToolTip.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>Stand-in: keeps one live <see cref="UltraToolTipInfo"/> per control.</summary>
    public class UltraToolTipManager : Component
    {
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();

        public UltraToolTipManager()
        {
        }

        public UltraToolTipManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>The control's tooltip (an empty one is made if it has none); changes to it show at once.</summary>
        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            UltraToolTipInfo info;
            if (!infos.TryGetValue(control, out info))
            {
                info = new UltraToolTipInfo("", ToolTipImage.Default, "", DefaultableBoolean.Default);
                SetUltraToolTip(control, info);
            }
            return info;
        }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            UltraToolTipInfo old;
            if (infos.TryGetValue(control, out old) && old != info)
            {
                old.Attach(null);
            }
            infos[control] = info;
            info.Attach(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (UltraToolTipInfo info in infos.Values)
                {
                    info.Attach(null);
                }
                infos.Clear();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Stand-in: a tooltip's title and text; <see cref="Enabled"/> False shows none.</summary>
    public class UltraToolTipInfo
    {
        private string toolTipText;
        private string toolTipTitle;
        private DefaultableBoolean enabled;
        private Control control;
        private ToolTip tip;

        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            this.toolTipText = toolTipText;
            this.ToolTipImage = toolTipImage;
            this.toolTipTitle = toolTipTitle;
            this.enabled = enabled;
        }

        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Apply(); } }
        public string ToolTipTitle { get { return toolTipTitle; } set { toolTipTitle = value; Apply(); } }
        public ToolTipImage ToolTipImage { get; set; }
        public DefaultableBoolean Enabled { get { return enabled; } set { enabled = value; Apply(); } }

        internal void Attach(Control control)
        {
            if (tip != null)
            {
                tip.Dispose();
                tip = null;
            }
            this.control = control;
            Apply();
        }

        // One WinForms ToolTip per control, as its title is for the whole ToolTip.
        private void Apply()
        {
            if (control == null)
            {
                return;
            }
            if (tip == null)
            {
                tip = new ToolTip();
            }
            tip.ToolTipTitle = toolTipTitle ?? "";
            tip.SetToolTip(control, enabled == DefaultableBoolean.False ? null : toolTipText);
        }
    }
}
