/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 青色申告決算書(農業所得用) 四頁
    /// </summary>
    public class Table_KOA244 : FormMDIBase
    {
        public Table_KOA244(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
