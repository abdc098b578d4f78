/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 繰越損失控除
    /// </summary>
    public class Table_KODE02 : FormMDIBase
    {
        public Table_KODE02(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
