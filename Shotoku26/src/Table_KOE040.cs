/*
 * Form whose constructor only assigns the given data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 電子申告用明細 明細(4)
    /// </summary>
    public class Table_KOE040 : FormMDIBase
    {
        public Table_KOE040(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
