// [dialogs] の画面：FormMainBase とメイン画面がコンパイルできるよう、使われるメンバーだけを置いています
// （本体は [dialogs] で書かれます）。
using System;

namespace Hand.Fendevio.Lambda
{
    public class FormZeirishiMaster : FormBase
    {
        public FormZeirishiMaster() { throw new NotImplementedException("[dialogs]"); }
        public static void DefaultZeirishiSet(DataManager dm_) { throw new NotImplementedException("[dialogs]"); }
    }
}
