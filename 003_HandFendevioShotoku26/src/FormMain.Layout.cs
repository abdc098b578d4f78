namespace Hand.Fendevio.Shotoku26
{
    public partial class FormMain
    {
        /// <summary>
        /// レイアウトの初期化の後も、起動時と同じ所得税のツール（帳票区分のポップアップ、使わないツールの非表示）にします。
        /// </summary>
        protected override void ToolBarSetup()
        {
            ToolBarInitialize();
        }
    }
}
