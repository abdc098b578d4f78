/*
 * Form whose constructor only passes the given data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 青色申告決算書(一般用) 三頁
    /// </summary>
    public class Table_KOA213 : FormMDIBase
    {
        public Table_KOA213(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
