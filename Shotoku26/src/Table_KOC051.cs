/*
 * Form that lays out the KOC051 fields on four tab pages labelled 1, 2～6, 7～10 and 11～14, then
 * stores the data manager.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 譲渡所得の内訳書(土地・建物用)(2)
    /// </summary>
    public class Table_KOC051 : FormMDIBase
    {
        /// <summary>
        /// 区分 1, 2～6, 7～10, 11～14 の４ページ（フォームの先頭の子：印刷プレビューがページで帳票を選びます）
        /// </summary>
        public TabControl tabControl1;

        public Table_KOC051(DataManager dataManager_)
        {
            // Section numbers map to pages as 1 or less to 0, 2 to 6 to 1, 7 to 10 to 2, and above
            // that to 3, so 12 gives page 3.
            this.tabControl1 = TableLayout.AddTabs(this, dataManager_, "KOC051", new string[] { "1", "2～6", "7～10", "11～14" }, e1 => e1 <= 1 ? 0 : e1 <= 6 ? 1 : e1 <= 10 ? 2 : 3);
            this.D = dataManager_;
        }
    }
}
