//******************************************************************************
//
//	データファイルのプロパティ（一覧の画面から開き、ファイル名を変更できます）
//
//******************************************************************************
using System;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データファイルのプロパティ：フォルダ・更新日時・年度・バージョン・ステータスを表示し、ファイル名を変更します。
    /// </summary>
    public class DialogPropertyEdit : FormBase
    {
        /// <summary>メッセージ：ファイル名を変更できない（&lt;0&gt; = 理由）</summary>
        public const string MESSAGEID_RENAME = "M143";

        /// <summary>
        /// The box holds the file name without its folder; a rename keeps the file in the same
        /// folder.
        /// </summary>
        private readonly TextBox textName = new TextBox();
        private readonly Label labelInfo = new Label();
        private readonly Button buttonOK = new Button();

        public DialogPropertyEdit()
        {
            Name = "DialogPropertyEdit";
            Text = "プロパティ";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 190);
            // Starts empty; the list screen assigns the file before showing the dialog.
            FilePath = "";

            Label labelName = new Label { Text = "ファイル名", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            textName.SetBounds(100, 12, 300, 23);
            labelInfo.SetBounds(12, 45, 390, 100);
            buttonOK.Text = "OK";
            buttonOK.SetBounds(240, 152, 75, 27);
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            buttonCancel.SetBounds(325, 152, 75, 27);
            Controls.AddRange(new Control[] { labelName, textName, labelInfo, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>対象のファイル（名前を変更した後は新しいパス）</summary>
        public string FilePath { get; set; }

        /// <summary>メッセージマネージャ</summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>新しいファイル名（拡張子を含む）</summary>
        public string NewName
        {
            // Any value set before the dialog is shown is replaced with the current file name in
            // OnVisibleChanged.
            get { return textName.Text; }
            set { textName.Text = value; }
        }

        /// <summary>OK ボタン</summary>
        public Button OKButton
        {
            get { return buttonOK; }
        }

        /// <summary>一覧の画面から何度も開かれるため、表示のたびに対象のファイルを読みます</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Hiding the dialog raises the same event, and nothing is refreshed then.
            if (!Visible)
            {
                return;
            }
            // Each GetFieldValue call reads the file separately. The stored status code is turned
            // into a display name by FormStatusEdit.GetStatusName.
            textName.Text = Path.GetFileName(FilePath);
            labelInfo.Text = "フォルダ：" + Path.GetDirectoryName(FilePath)
                + "\n更新日時：" + File.GetLastWriteTime(FilePath).ToString("yyyy/MM/dd HH:mm")
                + "\n年度：" + DataFileUtility.GetFieldValue(FilePath, "X_Nendo")
                + "\nバージョン：" + DataFileUtility.GetFieldValue(FilePath, "X_Version")
                + "\nステータス：" + FormStatusEdit.GetStatusName(DataFileUtility.GetFieldValue(FilePath, "X_STATUS"));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The name is trimmed and compared exactly with the current name; if they are equal,
            // OK closes without touching the file.
            string name = textName.Text.Trim();
            if (name != Path.GetFileName(FilePath))
            {
                string newPath = Path.Combine(Path.GetDirectoryName(FilePath), name);
                try
                {
                    // Path separators count as invalid file name characters, so the file cannot be
                    // moved to another folder through this box.
                    if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        throw new LambdaException("ファイル名に使えない文字があります。");
                    }
                    if (File.Exists(newPath))
                    {
                        throw new LambdaException(name + " は既にあります。");
                    }
                    // FilePath is updated only after a successful move, so the caller reads the
                    // new path.
                    File.Move(FilePath, newPath);
                    FilePath = newPath;
                }
                catch (Exception ex)
                {
                    // On any failure the message is shown only when MessageMan is set, and
                    // returning keeps the dialog open with FilePath unchanged.
                    if (MessageMan != null)
                    {
                        MessageMan.MessageShow(MESSAGEID_RENAME, new string[] { ex.Message }, this);
                    }
                    return;
                }
            }
            // Closes with OK whether or not the name changed.
            DialogResult = DialogResult.OK;
        }
    }
}
