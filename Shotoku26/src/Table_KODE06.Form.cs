/*
 * Constructor part of a partial form; it only stores the given data manager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 事業専従者（入力画面）
    /// </summary>
    public partial class Table_KODE06 : FormMDIBase
    {
        public Table_KODE06(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
