/*
 * Form whose constructor only stores the given data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 青色申告決算書(不動産所得用) 一頁
    /// </summary>
    public class Table_KOA221 : FormMDIBase
    {
        public Table_KOA221(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
