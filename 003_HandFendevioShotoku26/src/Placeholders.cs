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

    // [print]
    public class PrintPreviewDialog : Form
    {
        public PrintPreviewDialog() { throw new NotImplementedException("[print]"); }
        public string ID { set { throw new NotImplementedException("[print]"); } }
        public HandDocument Document { set { throw new NotImplementedException("[print]"); } }
        public DataManager DataManager { set { throw new NotImplementedException("[print]"); } }
        public MessageManager MessageMan { set { throw new NotImplementedException("[print]"); } }
        public bool Option1 { set { throw new NotImplementedException("[print]"); } }
        public bool Option2 { set { throw new NotImplementedException("[print]"); } }
        public bool Option3 { set { throw new NotImplementedException("[print]"); } }
        public FormMain MainForm { set { throw new NotImplementedException("[print]"); } }
    }

    public class PrintHakushiDialog : Form
    {
        public PrintHakushiDialog() { throw new NotImplementedException("[print]"); }
        public DataManager DataManager { set { throw new NotImplementedException("[print]"); } }
        public FormMain MainForm { set { throw new NotImplementedException("[print]"); } }
    }

    public class PrintOCRDialog : Form
    {
        public PrintOCRDialog(string toolKey_) { throw new NotImplementedException("[print]"); }
        public DataManager DataManager { set { throw new NotImplementedException("[print]"); } }
        public FormMain MainForm { set { throw new NotImplementedException("[print]"); } }
    }

    public class Dialog_SINKOKU : Form
    {
        public Dialog_SINKOKU(DataManager dm_) { throw new NotImplementedException("[print]"); }
        public FormMain MainForm { set { throw new NotImplementedException("[print]"); } }
    }

    public class Dialog_KESSAN : Form
    {
        public Dialog_KESSAN(DataManager dm_) { throw new NotImplementedException("[print]"); }
    }

    public class Dialog_KEISAN : Form
    {
        public Dialog_KEISAN(DataManager dm_, string id_) { throw new NotImplementedException("[print]"); }
    }

    internal class PrintDATLST : PrintClass
    {
        public PrintDATLST(string id_, DataSet ds_) : base(id_, null) { throw new NotImplementedException("[print]"); }
    }

    internal class PrintLOGLST : PrintClass
    {
        public PrintLOGLST(string id_, DataSet ds_) : base(id_, null) { throw new NotImplementedException("[print]"); }
    }

    internal class PrintTEA060 : PrintClass
    {
        public PrintTEA060(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); }
        public static bool IsJiyo(DataManager dm_) { throw new NotImplementedException("[print]"); }
    }

    internal class PrintKKIHON : PrintClass { public PrintKKIHON(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKZDAIS : PrintClass { public PrintKZDAIS(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKZTMP1 : PrintClass { public PrintKZTMP1(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintShinkoku : PrintClass { public PrintShinkoku(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKessan : PrintClass { public PrintKessan(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintShushi : PrintClass { public PrintShushi(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintShotokuUchiwake : PrintClass { public PrintShotokuUchiwake(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintIryohi : PrintClass { public PrintIryohi(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintZaisan : PrintClass { public PrintZaisan(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintHeikin : PrintClass { public PrintHeikin(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintJyutaku : PrintClass { public PrintJyutaku(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintSeitoKifukin : PrintClass { public PrintSeitoKifukin(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintNpoHojinKifukin : PrintClass { public PrintNpoHojinKifukin(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKoekiShadanHojinKifukin : PrintClass { public PrintKoekiShadanHojinKifukin(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKyuyoShotoku : PrintClass { public PrintKyuyoShotoku(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintDKIHON : PrintClass { public PrintDKIHON(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE010 : PrintClass { public PrintKOE010(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE020 : PrintClass { public PrintKOE020(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE030 : PrintClass { public PrintKOE030(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE040 : PrintClass { public PrintKOE040(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE050 : PrintClass { public PrintKOE050(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE060 : PrintClass { public PrintKOE060(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE070 : PrintClass { public PrintKOE070(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE080 : PrintClass { public PrintKOE080(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE090 : PrintClass { public PrintKOE090(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE100 : PrintClass { public PrintKOE100(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOE999 : PrintClass { public PrintKOE999(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOF010 : PrintClass { public PrintKOF010(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOF020 : PrintClass { public PrintKOF020(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintKOF030 : PrintClass { public PrintKOF030(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
    internal class PrintHSZ900 : PrintClass { public PrintHSZ900(string id_, DataManager dm_) : base(id_, dm_) { throw new NotImplementedException("[print]"); } }
}
