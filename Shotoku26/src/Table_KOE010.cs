/*
 * Form whose constructor only passes the given data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 電子申告用明細 明細(1)
    /// </summary>
    public class Table_KOE010 : FormMDIBase
    {
        public Table_KOE010(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
