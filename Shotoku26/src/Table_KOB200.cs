/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 政党等寄附金特別控除額の計算明細書
    /// </summary>
    public class Table_KOB200 : FormMDIBase
    {
        public Table_KOB200(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
