/*
 * Form whose constructor first adds the KOA131 rows, then the KOA222 detail table with argument 1,
 * and last assigns the data manager.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 収支内訳書(不動産所得用) 一頁（KOA222の明細表 KOA2221 を入力）
    /// </summary>
    public class Table_KOA131 : FormMDIBase
    {
        public Table_KOA131(DataManager dataManager_)
        {
            TableLayout.AddRow(this, dataManager_, "KOA131");
            TableLayout.AddDetail(this, dataManager_, "KOA222", 1);
            this.D = dataManager_;
        }
    }
}
