/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 電子申告用明細 明細(6)
    /// </summary>
    public class Table_KOE060 : FormMDIBase
    {
        public Table_KOE060(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
