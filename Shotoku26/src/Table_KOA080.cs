/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 分離課税用 付表
    /// </summary>
    public class Table_KOA080 : FormMDIBase
    {
        public Table_KOA080(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
