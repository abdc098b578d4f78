/*
 * Form with no layout calls; its constructor only assigns the given data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 確定申告書付表(上場株式等の譲渡損失)(1)
    /// </summary>
    public class Table_KOA090 : FormMDIBase
    {
        public Table_KOA090(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
