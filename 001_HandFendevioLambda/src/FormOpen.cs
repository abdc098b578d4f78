// [dialogs] の画面：FormMainBase とメイン画面がコンパイルできるよう、使われるメンバーだけを置いています
// （本体は [dialogs] で書かれます）。
using System;

namespace Hand.Fendevio.Lambda
{
    public class FormOpen : FormBase
    {
        public FormOpen() { throw new NotImplementedException("[dialogs]"); }
        public static void DataColumnInitialize(UserControlDataList list_, bool checkUse_) { throw new NotImplementedException("[dialogs]"); }
    }
}
