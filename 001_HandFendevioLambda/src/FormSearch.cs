// [dialogs] の画面：FormMainBase とメイン画面がコンパイルできるよう、使われるメンバーだけを置いています
// （本体は [dialogs] で書かれます）。
using System;

namespace Hand.Fendevio.Lambda
{
    public class FormSearch : FormBase
    {
        public FormSearch() { throw new NotImplementedException("[dialogs]"); }
    }
}
