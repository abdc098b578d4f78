namespace Hand.Fendevio.Shotoku26.Properties
{
    /// <summary>
    /// Resources.resx のリソース（帳票ウインドウのアイコン。絵は空の仮のもの）
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Hand.Fendevio.Shotoku26.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon Kihon
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Kihon"); }
        }

        internal static System.Drawing.Icon Shinkoku
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Shinkoku"); }
        }

        internal static System.Drawing.Icon Kessan
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Kessan"); }
        }

        internal static System.Drawing.Icon Keisan
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Keisan"); }
        }

        internal static System.Drawing.Icon Denshi
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Denshi"); }
        }

        internal static System.Drawing.Icon Sonota
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Sonota"); }
        }
    }
}
