/*
 * Form whose constructor only assigns the given data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 財産債務の明細書
    /// </summary>
    public class Table_KOB050 : FormMDIBase
    {
        public Table_KOB050(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
