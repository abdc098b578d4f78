//******************************************************************************
//
//	バックアップ・リストアのログ（バックアップのフォルダの BackupLog.txt）
//
//******************************************************************************
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// バックアップ・リストアのログを表示する画面（日時・処理・元のファイル・写したファイル・結果）
    /// </summary>
    public class FormBackupLog : FormBase
    {
        /// <summary>ログファイル名（バックアップのフォルダ）</summary>
        public const string LOG_FILENAME = "BackupLog.txt";

        /// <summary>
        /// Column captions for the log grid. Their order matches the five tab-separated fields that
        /// Append writes, and OnLoad keeps only lines with exactly this many fields.
        /// </summary>
        private static readonly string[] Columns = { "日時", "処理", "元のファイル", "写したファイル", "結果" };

        private readonly DataGridView grid = new DataGridView();
        /// <summary>
        /// Kept as a field so OnLoad can hide it when no ListPrint delegate is set.
        /// </summary>
        private readonly Button buttonPrint = new Button { Text = "印刷", Dock = DockStyle.Bottom };

        public FormBackupLog()
        {
            Name = "FormBackupLog";
            Text = "バックアップ・リストアのログ";
            Size = new System.Drawing.Size(720, 360);
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            Button buttonClose = new Button { Text = "閉じる", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // ListPrint is read when the button is clicked, not here, so a delegate assigned after
            // construction is the one used; the grid is turned into a DataSet by
            // Utility.GridToDataSet first.
            buttonPrint.Click += (s, e) => ListPrint(Utility.GridToDataSet(grid));
            Controls.Add(grid);
            Controls.Add(buttonPrint);
            Controls.Add(buttonClose);
            CancelButton = buttonClose;
            // The table is created once with the five columns and reused; OnLoad only clears its
            // rows, so the columns survive each reload.
            Log = new DataTable("BackupLog");
            foreach (string column in Columns)
            {
                Log.Columns.Add(column);
            }
        }

        /// <summary>ログファイルへ１件加えます（タブ区切り、UTF-8）</summary>
        public static void Append(string logPath_, string operation_, string source_, string target_, string result_)
        {
            // Creates the folder first so the first entry in a new backup folder does not fail;
            // File.AppendAllText creates the file when it is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(logPath_));
            // One line per entry: local time as "yyyy/MM/dd HH:mm:ss", then the four arguments,
            // tab-separated. A tab inside any argument would give more than five fields, and
            // OnLoad would then skip that line.
            File.AppendAllText(logPath_, string.Join("\t", new string[] { DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), operation_, source_, target_, result_ }) + Environment.NewLine, Encoding.UTF8);
        }

        /// <summary>表示するログファイル</summary>
        public string LogFilePath { get; set; }

        /// <summary>ログの印刷（設定したときだけ印刷ボタンを出します）</summary>
        public Action<DataSet> ListPrint { get; set; }

        /// <summary>読み込んだログ</summary>
        public DataTable Log { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Clearing first means showing the form again reloads the file instead of adding the
            // same rows twice.
            Log.Clear();
            if (File.Exists(LogFilePath))
            {
                foreach (string line in File.ReadAllLines(LogFilePath, Encoding.UTF8))
                {
                    string[] values = line.Split('\t');
                    // Lines with a different field count, such as an empty line (one field), are
                    // skipped instead of raising an error.
                    if (values.Length == Columns.Length)
                    {
                        Log.Rows.Add(values);
                    }
                }
            }
            grid.DataSource = Log;
            // Evaluated at each load, so the button's visibility follows whatever ListPrint holds
            // when the form opens.
            buttonPrint.Visible = ListPrint != null;
        }
    }
}
