/*
 * Form whose constructor only assigns the given data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 住民税
    /// </summary>
    public class Table_KODE09 : FormMDIBase
    {
        public Table_KODE09(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
