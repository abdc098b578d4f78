/*
 * Form whose constructor only passes the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 所得の内訳書
    /// </summary>
    public class Table_KOB060 : FormMDIBase
    {
        public Table_KOB060(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
