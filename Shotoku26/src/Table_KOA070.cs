/*
 * Form that adds the KOA090 detail table with argument 1, and only after that assigns the data
 * manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 確定申告書付表(上場株式等の譲渡損失)(2)（KOA090の明細表 KOA0901 を入力）
    /// </summary>
    public class Table_KOA070 : FormMDIBase
    {
        public Table_KOA070(DataManager dataManager_)
        {
            TableLayout.AddDetail(this, dataManager_, "KOA090", 1);
            this.D = dataManager_;
        }
    }
}
