namespace Hand.Fendevio.Lambda
{
    public partial class DataManager
    {
        /// <summary>framework のメッセージ（メイン画面の messageManagerLambda）</summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>製品ごとのメッセージ（メイン画面の messageManagerKobetu）</summary>
        public MessageManager MessageManKobetu { get; set; }
    }

    public partial class CalcManager
    {
        /// <summary>計算で使うメッセージ（メイン画面の messageManagerLambda）</summary>
        public MessageManager MessageMan { get; set; }
    }
}
