/*
 * Form whose constructor only passes the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 修正申告データ作成
    /// </summary>
    public class Table_KODE08 : FormMDIBase
    {
        public Table_KODE08(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
