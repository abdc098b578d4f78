/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 第三表
    /// </summary>
    public class Table_KODE05 : FormMDIBase
    {
        public Table_KODE05(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
