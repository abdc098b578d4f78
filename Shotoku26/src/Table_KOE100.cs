/*
 * An MDI form with no members of its own; construction only stores the DataManager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 電子申告用明細 明細(10)
    /// </summary>
    public class Table_KOE100 : FormMDIBase
    {
        public Table_KOE100(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
