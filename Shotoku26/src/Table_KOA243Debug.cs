/*
 * Subclass that keeps the KOA243 constructor unchanged and only overrides FormID, returning the
 * fixed ID KOA243 in place of the value the base class supplies.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 青色申告決算書(農業所得用) 三頁（デバッグ表示）
    /// </summary>
    public class Table_KOA243Debug : Table_KOA243
    {
        public Table_KOA243Debug(DataManager dataManager_) : base(dataManager_)
        {
        }

        /// <summary>
        /// 簡易レイアウトで並べる表
        /// </summary>
        protected override string FormID
        {
            get { return "KOA243"; }
        }
    }
}
