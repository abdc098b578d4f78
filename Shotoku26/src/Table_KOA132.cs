/*
 * Form that adds the KOA223 detail table with argument 1, then assigns the data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 収支内訳書(不動産所得用) 二頁（KOA223の明細表 KOA2231 を入力）
    /// </summary>
    public class Table_KOA132 : FormMDIBase
    {
        public Table_KOA132(DataManager dataManager_)
        {
            TableLayout.AddDetail(this, dataManager_, "KOA223", 1);
            this.D = dataManager_;
        }
    }
}
