/*
 * Form that adds the KOB560 detail table with argument 1, then assigns the data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 電子申告用明細 医療費の明細（KOB560の明細表 KOB5601 を入力）
    /// </summary>
    public class Table_KOE050 : FormMDIBase
    {
        public Table_KOE050(DataManager dataManager_)
        {
            TableLayout.AddDetail(this, dataManager_, "KOB560", 1);
            this.D = dataManager_;
        }
    }
}
