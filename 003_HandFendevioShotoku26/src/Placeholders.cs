// Placeholders: classes the program names whose own issue is not done yet. Each has only the members
// needed to compile, each body throwing NotImplementedException that names that issue. Delete a class
// here as its real one arrives.
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
    // [extras] (FormMain.6.cs and FormMain.7.cs, which use these two, import no other namespace that could hold them)
    public class FormGenkaImport : Form
    {
        public FormGenkaImport(DataManager dm_, MessageManager lambda_, MessageManager kobetu_) { throw new NotImplementedException("[extras]"); }
        public string OpenID { get { throw new NotImplementedException("[extras]"); } }
    }

    public static class UserControlGenkaImport1
    {
        public static void SettingFileReset() { throw new NotImplementedException("[extras]"); }
    }

    // [extras]
    public class FormVersionInfo : Form
    {
        public FormVersionInfo() { throw new NotImplementedException("[extras]"); }
        public DataManager DM { set { throw new NotImplementedException("[extras]"); } }
        // FormMain's constructor reads it, so the program cannot start without it: this one is real.
        public static string ProgramVersion { get { return Program.VERSION; } }
        public static string LambdaDLLVersion { get { throw new NotImplementedException("[extras]"); } }
        public static string PrintDLLVersion { get { throw new NotImplementedException("[extras]"); } }
        public static string DenshiMaster2DLLVersion { get { throw new NotImplementedException("[extras]"); } }
        public static string FendevioCommon2DLLVersion { get { throw new NotImplementedException("[extras]"); } }
    }
}
