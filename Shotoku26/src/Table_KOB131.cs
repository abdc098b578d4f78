/*
 * Form with no layout calls; its constructor only stores the data manager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 住宅借入金等特別控除額の計算明細書 計算明細書(1)
    /// </summary>
    public class Table_KOB131 : FormMDIBase
    {
        public Table_KOB131(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
