/*
 * Form that adds the KOA243 detail table with argument 1, then assigns the data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 収支内訳書(農業所得用) 二頁（KOA243の明細表 KOA2431 を入力）
    /// </summary>
    public class Table_KOA122 : FormMDIBase
    {
        public Table_KOA122(DataManager dataManager_)
        {
            TableLayout.AddDetail(this, dataManager_, "KOA243", 1);
            this.D = dataManager_;
        }
    }
}
