/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 収支内訳書(一般用) 一頁
    /// </summary>
    public class Table_KOA111 : FormMDIBase
    {
        public Table_KOA111(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
