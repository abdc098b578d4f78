/*
 * An MDI form with no members of its own; construction only stores the DataManager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 雑損失の金額の計算書(2)
    /// </summary>
    public class Table_KOS022 : FormMDIBase
    {
        public Table_KOS022(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
