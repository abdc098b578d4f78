/*
 * Form that adds the KOC114 detail table with argument 1, and only after that assigns the data
 * manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 株式等に係る譲渡所得等の金額の計算明細書(1) 二面（KOC114の明細表 KOC1141 を入力）
    /// </summary>
    public class Table_KOC082 : FormMDIBase
    {
        public Table_KOC082(DataManager dataManager_)
        {
            TableLayout.AddDetail(this, dataManager_, "KOC114", 1);
            this.D = dataManager_;
        }
    }
}
