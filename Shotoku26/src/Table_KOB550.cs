/*
 * Form whose constructor only assigns the given data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 先物取引に係る雑所得等の金額の計算明細書
    /// </summary>
    public class Table_KOB550 : FormMDIBase
    {
        public Table_KOB550(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
