/*
 * An MDI form that builds four tab pages grouping the sections, keeps their TabControl, and then
 * stores the DataManager.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 税理士法第33条の2第1項の添付書面
    /// </summary>
    public class Table_KZTMP1 : FormMDIBase
    {
        /// <summary>
        /// 区分 1・2, 3, 4・5, 6・7 の４ページ（フォームの先頭の子：印刷プレビューがページで帳票を選びます）
        /// </summary>
        public TabControl tabControl1;

        public Table_KZTMP1(DataManager dataManager_)
        {
            // Section to page: 1 or 2 give 0, 3 gives 1, 4 or 5 give 2, and anything above 5 gives
            // 3; anything below 1 also gives 0.
            this.tabControl1 = TableLayout.AddTabs(this, dataManager_, "KZTMP1", new string[] { "1・2", "3", "4・5", "6・7" }, e1 => e1 <= 2 ? 0 : e1 == 3 ? 1 : e1 <= 5 ? 2 : 3);
            this.D = dataManager_;
        }
    }
}
