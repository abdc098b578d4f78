// [dialogs] の画面：FormMainBase とメイン画面がコンパイルできるよう、使われるメンバーだけを置いています
// （本体は [dialogs] で書かれます）。
using System;

namespace Hand.Fendevio.Lambda
{
    public class FormOptionSetting : FormBase
    {
        public FormOptionSetting() { throw new NotImplementedException("[dialogs]"); }
    }
}
