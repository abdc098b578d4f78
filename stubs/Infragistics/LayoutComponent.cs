// Part of the Infragistics stand-in (the Infragistics WinForms library is not available here):
// the layout save/load shared by the toolbar and dock managers.
using System.ComponentModel;
using System.Xml;

namespace Infragistics.Shared
{
    /// <summary>
    /// Stand-in helper: a component whose layout is written to and read from XML, and which can go back to
    /// the layout the form had set up before it first loaded one (kept as XML at that moment).
    /// </summary>
    public abstract class LayoutComponent : Component
    {
        private XmlDocument defaults;

        internal abstract XmlDocument ToXml();

        /// <summary>Applies a layout; throws <see cref="System.FormatException"/> for a document of another kind.</summary>
        internal abstract void Read(XmlDocument doc);

        /// <summary>Goes back to the default layout.</summary>
        public void LoadComponentSettings()
        {
            if (defaults == null)
            {
                KeepDefaults();
                return;
            }
            Read(defaults);
        }

        private void KeepDefaults()
        {
            if (defaults == null)
            {
                defaults = ToXml();
            }
        }

        internal void SaveLayout(string filename)
        {
            ToXml().Save(filename);
        }

        /// <summary>The file is read in full first, so a file that cannot be read throws and leaves the layout as it is.</summary>
        internal void LoadLayout(string filename)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            KeepDefaults();
            Read(doc);
        }
    }
}
