/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 給与所得の計算書 計算書(1)
    /// </summary>
    public class Table_KOB071 : FormMDIBase
    {
        public Table_KOB071(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
