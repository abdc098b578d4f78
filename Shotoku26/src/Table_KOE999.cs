/*
 * An MDI form with no members of its own; construction only stores the DataManager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 添付書類送付書
    /// </summary>
    public class Table_KOE999 : FormMDIBase
    {
        public Table_KOE999(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
