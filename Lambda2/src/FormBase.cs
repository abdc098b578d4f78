using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Lambda の画面の基本クラス（入力画面・ダイアログ・外部の取込画面が継承します）。
    /// </summary>
    public class FormBase : Form
    {
        /// <summary>
        /// 画面の既定フォント（MS UI Gothic 9pt。無い環境（Mono）では Noto Sans CJK JP 9pt：既定の 8.25pt では
        /// 日本語の行の高さがボタンの文字枠を超え、ボタンの文字が描かれません）
        /// </summary>
        public static readonly Font UIFont = UIFontCreate();

        public FormBase()
        {
            Font = UIFont;
        }

        private static Font UIFontCreate()
        {
            Font font = new Font("MS UI Gothic", 9F);
            return font.Name == "MS UI Gothic" ? font : new Font("Noto Sans CJK JP", 9F);
        }
    }
}
