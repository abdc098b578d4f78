// [dialogs] の画面：FormMainBase とメイン画面がコンパイルできるよう、使われるメンバーだけを置いています
// （本体は [dialogs] で書かれます）。
using System;

namespace Hand.Fendevio.Lambda
{
    public class FormBackup : FormBase
    {
        public FormBackup(DataManager dm_, MessageManager messageMan_, bool isBackup_) { throw new NotImplementedException("[dialogs]"); }
        public FormSearch SearchForm { set { throw new NotImplementedException("[dialogs]"); } }
        public FormBackupLog BackupLogForm { set { throw new NotImplementedException("[dialogs]"); } }
    }
}
