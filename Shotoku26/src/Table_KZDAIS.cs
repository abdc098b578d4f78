/*
 * An MDI form that stores the DataManager and overrides FormID to return KZDAIR, so its form ID
 * differs from its class suffix.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 税務代理権限証書（項目は KZDAIR_）
    /// </summary>
    public class Table_KZDAIS : FormMDIBase
    {
        public Table_KZDAIS(DataManager dataManager_)
        {
            this.D = dataManager_;
        }

        /// <summary>
        /// 簡易レイアウトで並べる表
        /// </summary>
        protected override string FormID
        {
            get { return "KZDAIR"; }
        }
    }
}
