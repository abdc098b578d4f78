/*
 * Subclass that keeps the KOA213 constructor unchanged and only overrides FormID, returning the
 * fixed ID KOA213 in place of the value the base class supplies.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 青色申告決算書(一般用) 三頁（デバッグ表示）
    /// </summary>
    public class Table_KOA213Debug : Table_KOA213
    {
        public Table_KOA213Debug(DataManager dataManager_) : base(dataManager_)
        {
        }

        /// <summary>
        /// 簡易レイアウトで並べる表
        /// </summary>
        protected override string FormID
        {
            get { return "KOA213"; }
        }
    }
}
