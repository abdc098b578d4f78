/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 収支内訳書(農業所得用) 一頁
    /// </summary>
    public class Table_KOA121 : FormMDIBase
    {
        public Table_KOA121(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
