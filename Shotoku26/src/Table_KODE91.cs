/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// E_tax用特殊番号
    /// </summary>
    public class Table_KODE91 : FormMDIBase
    {
        public Table_KODE91(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
