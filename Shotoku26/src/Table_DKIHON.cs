/*
 * Electronic-filing basic-information screen that only assigns the data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 電子申告基本情報
    /// </summary>
    public class Table_DKIHON : FormMDIBase
    {
        public Table_DKIHON(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
