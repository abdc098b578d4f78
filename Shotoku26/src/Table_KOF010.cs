/*
 * An MDI form that builds six tab pages labelled by section and keeps their TabControl, then
 * stores the DataManager.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 税額等の計算表 事業税の計算書
    /// </summary>
    public class Table_KOF010 : FormMDIBase
    {
        /// <summary>
        /// 区分 1, 2, 3, 4, 11, 12 のページ
        /// </summary>
        public TabControl tabControl1;

        public Table_KOF010(DataManager dataManager_)
        {
            // The lambda turns a section number into a page index: 1–4 give 0–3, 11 gives 4 and 12
            // gives 5, following the label order.
            this.tabControl1 = TableLayout.AddTabs(this, dataManager_, "KOF010", new string[] { "1", "2", "3", "4", "11", "12" }, e1 => e1 <= 4 ? e1 - 1 : e1 - 7);
            this.D = dataManager_;
        }
    }
}
