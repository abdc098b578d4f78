/*
 * An MDI form whose constructor only stores the given DataManager in D, with nothing else.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 電子申告用明細 明細(7)
    /// </summary>
    public class Table_KOE070 : FormMDIBase
    {
        public Table_KOE070(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
