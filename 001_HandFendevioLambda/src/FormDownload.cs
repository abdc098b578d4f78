// [dialogs] の画面：FormMainBase とメイン画面がコンパイルできるよう、使われるメンバーだけを置いています
// （本体は [dialogs] で書かれます）。
using System;

namespace Hand.Fendevio.Lambda
{
    public class FormDownload : FormBase
    {
        public FormDownload(string serverURL_) { throw new NotImplementedException("[dialogs]"); }
        public string VersionXMLFileName { set { throw new NotImplementedException("[dialogs]"); } }
        public Func<string, string> GetVersion { set { throw new NotImplementedException("[dialogs]"); } }
        public ProgramFiles ProgramFiles { get { throw new NotImplementedException("[dialogs]"); } }
    }
}
