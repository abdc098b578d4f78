/*
 * Form that lays out the KOA024 fields on nine tab pages labelled 1 to 9, then stores the data
 * manager.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書B 第二表(所得控除)
    /// </summary>
    public class Table_KOA024 : FormMDIBase
    {
        /// <summary>
        /// 区分 1～9 のページ 0～8（区分 10 はタブの下）
        /// </summary>
        public TabControl tabControl1;

        public Table_KOA024(DataManager dataManager_)
        {
            // The lambda maps a section number to a page index, for example 3 gives page 2 and 10
            // gives -1.
            this.tabControl1 = TableLayout.AddTabs(this, dataManager_, "KOA024", new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" }, e1 => e1 <= 9 ? e1 - 1 : -1);
            this.D = dataManager_;
        }
    }
}
