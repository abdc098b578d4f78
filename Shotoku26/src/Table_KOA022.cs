/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書B 第一表(分離課税用)
    /// </summary>
    public class Table_KOA022 : FormMDIBase
    {
        public Table_KOA022(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
