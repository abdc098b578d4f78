/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書 第四表(二)(損失申告用)
    /// </summary>
    public class Table_KOA028 : FormMDIBase
    {
        public Table_KOA028(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
