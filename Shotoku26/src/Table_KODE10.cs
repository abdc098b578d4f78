/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 国外財産調書合計表_印刷結果
    /// </summary>
    public class Table_KODE10 : FormMDIBase
    {
        public Table_KODE10(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
