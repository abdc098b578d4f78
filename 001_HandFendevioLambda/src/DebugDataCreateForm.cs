// [dialogs] の画面：FormMainBase とメイン画面がコンパイルできるよう、使われるメンバーだけを置いています
// （本体は [dialogs] で書かれます）。
using System;

namespace Hand.Fendevio.Lambda
{
    public class DebugDataCreateForm : FormBase
    {
        public DebugDataCreateForm(DataManager dm_) { throw new NotImplementedException("[dialogs]"); }
    }
}
