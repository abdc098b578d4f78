using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Lambda の画面の基本クラス（入力画面・ダイアログ・外部の取込画面が継承します）。
    /// </summary>
    public class FormBase : Form
    {
    }
}
