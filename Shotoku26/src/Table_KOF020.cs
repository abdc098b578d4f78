/*
 * An MDI form with no members of its own; construction only stores the DataManager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 税額等の計算表 住民税の計算書
    /// </summary>
    public class Table_KOF020 : FormMDIBase
    {
        public Table_KOF020(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
