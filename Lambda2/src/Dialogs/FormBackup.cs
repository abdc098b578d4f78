//******************************************************************************
//
//	バックアップ・リストア（データファイルをバックアップのフォルダへ写し、また戻します）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バックアップ（データのフォルダ → バックアップのフォルダ）とリストア（その逆）の画面。
    /// 写すファイルは検索画面で選び、行った処理はバックアップのフォルダのログに残して表示します。
    /// </summary>
    public class FormBackup : FormBase
    {
        /// <summary>
        /// Static, so the last backup folder used stays in effect for later instances; it is set
        /// only after a run.
        /// </summary>
        private static string backupFolder;

        private readonly DataManager dataManager;
        private readonly MessageManager messageMan;
        /// <summary>
        /// True copies from the data folder to the backup folder; false copies the other way.
        /// </summary>
        private readonly bool isBackup;
        private readonly TextBox textDataFolder = new TextBox();
        private readonly TextBox textBackupFolder = new TextBox();
        private readonly ListBox listFiles = new ListBox();
        private readonly Button buttonSelect = new Button();
        private readonly Button buttonOK = new Button();
        /// <summary>
        /// Full paths returned by the search screen; the list is empty until a selection is
        /// confirmed.
        /// </summary>
        private List<string> files = new List<string>();

        public FormBackup(DataManager dm_, MessageManager messageMan_, bool isBackup_)
        {
            dataManager = dm_;
            messageMan = messageMan_;
            isBackup = isBackup_;
            Name = "FormBackup";
            Text = isBackup ? "バックアップ" : "リストア";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 330);

            textDataFolder.Text = DataFileUtility.DataFolder;
            // Without a remembered folder, the default is a Backup folder under the data folder.
            textBackupFolder.Text = backupFolder ?? Path.Combine(DataFileUtility.DataFolder, "Backup");
            AddFolderRow("データのフォルダ", textDataFolder, 12);
            AddFolderRow(isBackup ? "バックアップ先" : "リストア元", textBackupFolder, 44);
            buttonSelect.Text = "データの選択...";
            buttonSelect.SetBounds(12, 78, 120, 27);
            buttonSelect.Click += buttonSelect_Click;
            listFiles.SetBounds(12, 110, 496, 170);
            buttonOK.Text = isBackup ? "バックアップ" : "リストア";
            buttonOK.SetBounds(340, 292, 80, 27);
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            buttonCancel.SetBounds(428, 292, 80, 27);
            Controls.AddRange(new Control[] { buttonSelect, listFiles, buttonOK, buttonCancel });
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Lays out one row at height y_: a caption, the text box and a browse button. The browse
        /// button starts at the current text and writes back only on OK.
        /// </summary>
        private void AddFolderRow(string caption_, TextBox textBox_, int y_)
        {
            Label label = new Label { Text = caption_, AutoSize = true };
            label.Location = new System.Drawing.Point(12, y_ + 3);
            textBox_.SetBounds(120, y_, 300, 23);
            Button browse = new Button { Text = "参照..." };
            browse.SetBounds(428, y_ - 1, 80, 25);
            browse.Click += (s, e) =>
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.SelectedPath = textBox_.Text;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        textBox_.Text = dialog.SelectedPath;
                    }
                }
            };
            Controls.AddRange(new Control[] { label, textBox_, browse });
        }

        /// <summary>写すファイルを選ぶ検索画面</summary>
        public FormSearch SearchForm { get; set; }

        /// <summary>処理のログの画面</summary>
        public FormBackupLog BackupLogForm { get; set; }

        /// <summary>データのフォルダ</summary>
        public string DataFolder
        {
            get { return textDataFolder.Text; }
            set { textDataFolder.Text = value; }
        }

        /// <summary>バックアップのフォルダ</summary>
        public string BackupFolder
        {
            get { return textBackupFolder.Text; }
            set { textBackupFolder.Text = value; }
        }

        /// <summary>データの選択ボタン</summary>
        public Button SelectButton
        {
            get { return buttonSelect; }
        }

        /// <summary>実行ボタン</summary>
        public Button OKButton
        {
            get { return buttonOK; }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // SearchForm is used without a null check, so it has to be assigned before this button
            // is clicked.
            SearchForm.Text = Text + "するデータの選択";
            SearchForm.MessageMan = messageMan;
            SearchForm.DataManager = dataManager;
            // Searches the source side: the data folder for a backup and the backup folder for a
            // restore.
            SearchForm.Folder = isBackup ? DataFolder : BackupFolder;
            if (SearchForm.ShowDialog(this) == DialogResult.OK)
            {
                // The earlier selection is replaced only when the search is confirmed with OK.
                files = SearchForm.FileNames;
                listFiles.Items.Clear();
                foreach (string path in files)
                {
                    listFiles.Items.Add(Path.GetFileName(path));
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, a message naming the operation is shown and nothing is
            // copied.
            if (files.Count == 0)
            {
                if (messageMan != null)
                {
                    messageMan.MessageShow(FormOpen.MESSAGEID_NOSELECT, new string[] { Text }, this);
                }
                return;
            }
            string destination = isBackup ? BackupFolder : DataFolder;
            // The log lives in the backup folder for both backup and restore.
            string log = Path.Combine(BackupFolder, FormBackupLog.LOG_FILENAME);
            foreach (string path in files)
            {
                string target = Path.Combine(destination, Path.GetFileName(path));
                string result;
                try
                {
                    Directory.CreateDirectory(destination);
                    // Refuses to overwrite the data file that is currently open, comparing full
                    // paths without regard to case.
                    if (dataManager != null && dataManager.IsDataAlive && !string.IsNullOrEmpty(dataManager.FilePath) && string.Equals(Path.GetFullPath(target), Path.GetFullPath(dataManager.FilePath), StringComparison.OrdinalIgnoreCase))
                    {
                        throw new LambdaException("開いているデータには" + Text + "できません");
                    }
                    // The result is decided before the copy, and the copy always overwrites an
                    // existing target.
                    result = File.Exists(target) ? "上書きしました" : "完了";
                    File.Copy(path, target, true);
                }
                catch (Exception ex)
                {
                    // A failure is logged for that file only, and the remaining files are still
                    // copied.
                    result = ex.Message;
                }
                // One log entry is written per file, whether the copy succeeded or failed.
                FormBackupLog.Append(log, Text, path, target, result);
            }
            // Both folders are remembered only after a run, not when the dialog is cancelled.
            backupFolder = BackupFolder;
            DataFileUtility.DataFolder = DataFolder;
            if (BackupLogForm != null)
            {
                BackupLogForm.LogFilePath = log;
                // The log screen is given the log path so it shows the entries just written.
                BackupLogForm.ShowDialog(this);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
