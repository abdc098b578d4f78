/*
 * Subclass that keeps everything the KOA122 constructor sets up and only overrides FormID,
 * returning the fixed ID KOA122 in place of the base value.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 収支内訳書(農業所得用) 二頁（デバッグ表示）
    /// </summary>
    public class Table_KOA122Debug : Table_KOA122
    {
        public Table_KOA122Debug(DataManager dataManager_) : base(dataManager_)
        {
        }

        /// <summary>
        /// 簡易レイアウトで並べる表
        /// </summary>
        protected override string FormID
        {
            get { return "KOA122"; }
        }
    }
}
