/*
 * Constructor part of a partial form; it only assigns the given data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 所得の内訳書（入力画面）
    /// </summary>
    public partial class Table_KODE03 : FormMDIBase
    {
        public Table_KODE03(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
