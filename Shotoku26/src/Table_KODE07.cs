/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 送信票
    /// </summary>
    public class Table_KODE07 : FormMDIBase
    {
        public Table_KODE07(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
