/*
 * Subclass that keeps everything the KOA132 constructor sets up and only overrides FormID,
 * returning the fixed ID KOA132 in place of the base value.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 収支内訳書(不動産所得用) 二頁（デバッグ表示）
    /// </summary>
    public class Table_KOA132Debug : Table_KOA132
    {
        public Table_KOA132Debug(DataManager dataManager_) : base(dataManager_)
        {
        }

        /// <summary>
        /// 簡易レイアウトで並べる表
        /// </summary>
        protected override string FormID
        {
            get { return "KOA132"; }
        }
    }
}
