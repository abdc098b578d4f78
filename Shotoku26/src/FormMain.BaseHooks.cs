using System.Data;

namespace Hand.Fendevio.Shotoku26
{
	public partial class FormMain
	{
		/// <summary>
		/// データの一覧（DATLST）・ログの一覧（LOGLST）を、他の帳票と同じ印刷プレビューから印刷します。
		/// </summary>
		protected override void ListPrint(string id_, DataSet ds_)
		{
			new PrintShotoku(ds_, messageManagerLambda) { MainForm = this }.Preview(id_, -1);
		}

		/// <summary>
		/// レイアウトの初期化の後も、起動時と同じ所得税のツール（帳票区分のポップアップ、使わないツールの非表示）にします。
		/// </summary>
		protected override void ToolBarSetup()
		{
			ToolBarInitialize();
		}
	}
}
