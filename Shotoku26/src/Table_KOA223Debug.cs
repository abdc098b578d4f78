/*
 * Subclass that keeps the KOA223 constructor unchanged and only overrides FormID, returning the
 * fixed ID KOA223 in place of the value the base class supplies.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 青色申告決算書(不動産所得用) 三頁（デバッグ表示）
    /// </summary>
    public class Table_KOA223Debug : Table_KOA223
    {
        public Table_KOA223Debug(DataManager dataManager_) : base(dataManager_)
        {
        }

        /// <summary>
        /// 簡易レイアウトで並べる表
        /// </summary>
        protected override string FormID
        {
            get { return "KOA223"; }
        }
    }
}
