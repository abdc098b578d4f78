/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 第二表
    /// </summary>
    public class Table_KODE04 : FormMDIBase
    {
        public Table_KODE04(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
