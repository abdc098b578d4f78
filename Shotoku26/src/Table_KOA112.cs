/*
 * Form that adds the KOA213 detail table with argument 1, then assigns the data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 収支内訳書(一般用) 二頁（KOA213の明細表 KOA2131 を入力）
    /// </summary>
    public class Table_KOA112 : FormMDIBase
    {
        public Table_KOA112(DataManager dataManager_)
        {
            TableLayout.AddDetail(this, dataManager_, "KOA213", 1);
            this.D = dataManager_;
        }
    }
}
