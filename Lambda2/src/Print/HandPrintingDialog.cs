/*
 * Shows a small fixed modeless box with a message, a progress bar and a Cancel button. Clicking
 * Cancel only sets a flag, which HandDocument reads after each page once it has pumped messages.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷中の進行表示（モードレス）。「キャンセル」で IsCancel が立つ。
    /// </summary>
    public class HandPrintingDialog : FormBase
    {
        private Label label = new Label();
        private ProgressBar progress = new ProgressBar();
        private Button cancel = new Button();
        /// <summary>
        /// Never cleared; each print job creates a new dialog.
        /// </summary>
        private bool isCancel;

        public HandPrintingDialog()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            // With no control box, the Cancel button is the only user control.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(320, 110);
            this.label.SetBounds(12, 12, 296, 20);
            this.progress.SetBounds(12, 40, 296, 20);
            this.cancel.SetBounds(120, 72, 80, 26);
            this.cancel.Text = "キャンセル";
            this.cancel.Click += delegate(object sender, EventArgs e) { isCancel = true; };
            this.Controls.AddRange(new Control[] { label, progress, cancel });
        }

        /// <summary>表示する文言を決める（印刷・ファイル出力・プレビュー）</summary>
        public PrintAction PrintAction
        {
            set
            {
                // The message depends on the action: preview, file output, or printing.
                this.label.Text = value == PrintAction.PrintToPreview ? "プレビューを作成しています。"
                                : value == PrintAction.PrintToFile ? "ファイルに出力しています。" : "印刷しています。";
            }
        }

        /// <summary>
        /// Also moves the bar to the start value.
        /// </summary>
        public int StartValue { set { progress.Minimum = value; progress.Value = value; } }
        public int EndValue { set { progress.Maximum = value; } }
        /// <summary>印刷済みの頁数</summary>
        public int Value
        {
            get { return progress.Value; }
            // Clamped to Maximum, so with EndValue 5, setting 6 leaves 5.
            set { progress.Value = Math.Min(value, progress.Maximum); }
        }
        /// <summary>文書名（タイトル）</summary>
        public string Caption { set { this.Text = value; } }
        public bool IsCancel { get { return isCancel; } }
    }
}
