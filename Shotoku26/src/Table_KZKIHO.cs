/*
 * An MDI form that stores the DataManager and carries a MessageManager property with no default,
 * so it is null until set.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 税理士情報
    /// </summary>
    public class Table_KZKIHO : FormMDIBase
    {
        public Table_KZKIHO(DataManager dataManager_)
        {
            this.D = dataManager_;
        }

        /// <summary>
        /// フレームワーク（Lambda）のメッセージ。画面を開くときにメインフォームが渡します
        /// </summary>
        public MessageManager MessageManagerLambda { get; set; }
    }
}
