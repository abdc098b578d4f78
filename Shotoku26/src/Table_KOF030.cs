/*
 * An MDI form with no members of its own; construction only stores the DataManager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 税額等の計算表 所得税申告税額等比較表
    /// </summary>
    public class Table_KOF030 : FormMDIBase
    {
        public Table_KOF030(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
