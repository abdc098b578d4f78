// [dialogs] の画面：FormMainBase とメイン画面がコンパイルできるよう、使われるメンバーだけを置いています
// （本体は [dialogs] で書かれます）。
using System;

namespace Hand.Fendevio.Lambda
{
    public class FormOpening : FormBase
    {
        public FormOpening() { throw new NotImplementedException("[dialogs]"); }
        public DataManager DataManager { set { throw new NotImplementedException("[dialogs]"); } }
        public string FileName { get { throw new NotImplementedException("[dialogs]"); } }
    }
}
