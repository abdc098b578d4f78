/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 外国税額控除の計算書
    /// </summary>
    public class Table_KOB240 : FormMDIBase
    {
        public Table_KOB240(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
