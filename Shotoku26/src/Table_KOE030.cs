/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 電子申告用明細 明細(3)
    /// </summary>
    public class Table_KOE030 : FormMDIBase
    {
        public Table_KOE030(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
