/*
 * Form with no layout calls; its constructor only assigns the data manager to D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 認定NPO法人等寄附金特別控除額の計算明細書
    /// </summary>
    public class Table_KOB920 : FormMDIBase
    {
        public Table_KOB920(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
