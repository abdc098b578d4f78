/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書 第三表(分離課税用)
    /// </summary>
    public class Table_KOA026 : FormMDIBase
    {
        public Table_KOA026(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
