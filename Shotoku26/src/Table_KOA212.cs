/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 青色申告決算書(一般用) 二頁
    /// </summary>
    public class Table_KOA212 : FormMDIBase
    {
        public Table_KOA212(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
