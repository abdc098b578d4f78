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
	}
}
