/*
 * Subclass that keeps everything the KOA112 constructor sets up and only overrides FormID,
 * returning the fixed ID KOA112 in place of the base value.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 収支内訳書(一般用) 二頁（デバッグ表示）
    /// </summary>
    public class Table_KOA112Debug : Table_KOA112
    {
        public Table_KOA112Debug(DataManager dataManager_) : base(dataManager_)
        {
        }

        /// <summary>
        /// 簡易レイアウトで並べる表
        /// </summary>
        protected override string FormID
        {
            get { return "KOA112"; }
        }
    }
}
