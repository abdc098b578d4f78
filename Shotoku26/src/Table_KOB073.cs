/*
 * Form that stores the data manager and overrides FormID to return KOB072, so the ID this form
 * reports is another table's, not KOB073.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 給与所得の計算書 計算書(3)（KOB072 の項目を入力）
    /// </summary>
    public class Table_KOB073 : FormMDIBase
    {
        public Table_KOB073(DataManager dataManager_)
        {
            this.D = dataManager_;
        }

        /// <summary>
        /// 簡易レイアウトで並べる表
        /// </summary>
        protected override string FormID
        {
            get { return "KOB072"; }
        }
    }
}
