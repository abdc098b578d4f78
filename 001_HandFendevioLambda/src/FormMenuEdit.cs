// [dialogs] の画面：FormMainBase とメイン画面がコンパイルできるよう、使われるメンバーだけを置いています
// （本体は [dialogs] で書かれます）。
using System;
using System.Data;

namespace Hand.Fendevio.Lambda
{
    public class FormMenuEdit : FormBase
    {
        public DataSet dataSet;
        public FormMenuEdit(DataSet T_) { throw new NotImplementedException("[dialogs]"); }
        public bool IsReadOnly { set { throw new NotImplementedException("[dialogs]"); } }
        public MessageManager MessageMan { set { throw new NotImplementedException("[dialogs]"); } }
        public bool IsAoiro { set { throw new NotImplementedException("[dialogs]"); } }
        public bool IsKESSANChange { get { throw new NotImplementedException("[dialogs]"); } }
        public bool IsSYUSHIChange { get { throw new NotImplementedException("[dialogs]"); } }
        public bool IsKEISANChange { get { throw new NotImplementedException("[dialogs]"); } }
        public bool IsDENSHIChange { get { throw new NotImplementedException("[dialogs]"); } set { throw new NotImplementedException("[dialogs]"); } }
    }
}
