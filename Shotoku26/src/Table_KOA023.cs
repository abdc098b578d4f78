/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書B 第一表(損失申告用)
    /// </summary>
    public class Table_KOA023 : FormMDIBase
    {
        public Table_KOA023(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
