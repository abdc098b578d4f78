/*
 * An MDI form with no members of its own; construction only stores the DataManager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 雑損失の金額の計算書(1)
    /// </summary>
    public class Table_KOS021 : FormMDIBase
    {
        public Table_KOS021(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
