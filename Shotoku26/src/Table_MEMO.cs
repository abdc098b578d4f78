/*
 * An MDI form that stores the DataManager and overrides FormID to return MEMO00, which differs
 * from the class suffix MEMO.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// メモ
    /// </summary>
    public class Table_MEMO : FormMDIBase
    {
        public Table_MEMO(DataManager dataManager_)
        {
            this.D = dataManager_;
        }

        /// <summary>
        /// 簡易レイアウトで並べる表
        /// </summary>
        protected override string FormID
        {
            get { return "MEMO00"; }
        }
    }
}
