/*
 * Form with no layout calls; its constructor only assigns the data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 株式等に係る譲渡所得等の金額の計算明細書(1) 一面
    /// </summary>
    public class Table_KOC081 : FormMDIBase
    {
        public Table_KOC081(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
