/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 損益通算のワークシート
    /// </summary>
    public class Table_KODE01 : FormMDIBase
    {
        public Table_KODE01(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
