using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 財産債務調書 その他の財産の項目（HSZ900_T_1_2_7～9）の名前を登録するダイアログ。
    /// OK で名前を項目に書きます（全角12文字・半角24文字まで、既にある区分と同じ名前は不可）。
    /// </summary>
    public class Dialog_HSZ900New : FormBase
    {
        private readonly DataManager dataManager;
        private readonly string fieldNo;
        protected readonly TextBox textBox = new TextBox();
        private readonly Label label = new Label();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        public Dialog_HSZ900New(DataManager dataManager_, string fieldNo_)
        {
            this.dataManager = dataManager_;
            this.fieldNo = fieldNo_;
            this.Text = "その他の財産の項目の登録";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(320, 96);
            this.textBox.SetBounds(12, 12, 296, 20);
            this.label.SetBounds(12, 38, 296, 18);
            this.label.ForeColor = Color.Red;
            this.okButton.Text = "OK";
            this.okButton.SetBounds(152, 62, 75, 23);
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.SetBounds(233, 62, 75, 23);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.textBox, this.label, this.okButton, this.cancelButton });
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.textBox.TextChanged += (s, e) => this.label.Text = InputError(this.textBox.Text.Trim());
            this.okButton.Click += okButton_Click;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string text = this.textBox.Text.Trim();
            this.label.Text = InputError(text);
            if (this.label.Text != "") return;
            this.dataManager[this.fieldNo].SC = text;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 名前の誤り（無ければ ""）
        /// </summary>
        private string InputError(string text_)
        {
            if (text_ == "") return "項目の名前を入力してください";
            if (Encoding.GetEncoding("shift_jis").GetByteCount(text_) > Table_HSZ900.MAX_BYTELENGTH) return "全角12文字（半角24文字）以内で入力してください";
            if (text_ != this.dataManager[this.fieldNo].S && !Table_HSZ900.IsNoInputText(this.dataManager, text_)) return "既にある項目と同じ名前です";
            return "";
        }
    }
}
