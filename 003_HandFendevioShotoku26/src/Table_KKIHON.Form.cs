using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 基本情報（入力画面）
    /// </summary>
    public partial class Table_KKIHON : FormMDIBase
    {
        /// <summary>
        /// 区分 e1 のページ e1-1（X_ の項目は先頭のページ）
        /// </summary>
        public TabControl tabControl1;

        public Table_KKIHON(DataManager dataManager_)
        {
            this.tabControl1 = TableLayout.AddTabs(this, dataManager_, "KKIHON", new string[] { "1", "2" }, e1 => e1 - 1);
            this.D = dataManager_;
        }
    }
}
