/*
 * Form with no layout calls; its constructor only stores the data manager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 確定申告書付表(先物取引に係る繰越損失)(2)
    /// </summary>
    public class Table_KOA055 : FormMDIBase
    {
        public Table_KOA055(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
