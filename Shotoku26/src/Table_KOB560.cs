/*
 * Form whose constructor only passes the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 医療費の明細書
    /// </summary>
    public class Table_KOB560 : FormMDIBase
    {
        public Table_KOB560(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
