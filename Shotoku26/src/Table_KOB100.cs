/*
 * Form with no layout calls; its constructor only assigns the data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 証券投資信託の受益権の譲渡による所得の計算書
    /// </summary>
    public class Table_KOB100 : FormMDIBase
    {
        public Table_KOB100(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
