/*
 * Lets the user pick a depreciation data file from a folder and edit two description texts,
 * loading and storing those choices in the shared SyotokSetting. The constructor fills the
 * controls from the setting and then lists the folder. The browse button and both check boxes
 * rebuild the list through FillList, which opens each file with ReadGenkaData and drops any file
 * that fails to load or lacks the depreciation table. A caller reads SelectedFile and calls
 * SaveSetting to keep the screen's values; SettingFileReset resets the settings without needing an
 * instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 減価償却データ連動：連動する減価償却データの選択と摘要の設定。
    /// フォルダ・年度一致・名称一致・摘要は FendevioCommon2 の SyotokSetting に保存します。
    /// </summary>
    public class UserControlGenkaImport1 : UserControl
    {
        /// <summary>
        /// This data's FilePath and Edition are what the name and year filters compare each listed
        /// file against.
        /// </summary>
        private readonly DataManager dm;
        /// <summary>
        /// Read-only, so after construction the folder changes only through the browse button,
        /// which also refreshes the list.
        /// </summary>
        private readonly TextBox textFolder = new TextBox { Name = "textFolder", Left = 96, Top = 12, Width = 300, ReadOnly = true };
        private readonly CheckBox checkNendo = new CheckBox { Name = "checkNendo", Text = "年度の一致するデータのみ", Left = 12, Top = 42, Width = 200 };
        private readonly CheckBox checkName = new CheckBox { Name = "checkName", Text = "データ名の一致するデータのみ", Left = 220, Top = 42, Width = 220 };
        /// <summary>
        /// Single selection lets SelectedFile read item 0; each row's Tag holds the full file path.
        /// </summary>
        private readonly ListView listData = new ListView { Name = "listData", Left = 12, Top = 70, Width = 456, Height = 180, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private readonly TextBox textTekiyo1 = new TextBox { Name = "textTekiyo1", Left = 180, Top = 262, Width = 288 };
        private readonly TextBox textTekiyo2 = new TextBox { Name = "textTekiyo2", Left = 180, Top = 290, Width = 288 };

        public UserControlGenkaImport1(DataManager dm_)
        {
            dm = dm_;
            Size = new System.Drawing.Size(480, 320);
            SyotokSettingClass setting = FendevioCommonConfigManager.GetInstance().SyotokSetting;
            // 前回選んだフォルダ、無ければ減価償却プログラムのデータフォルダ
            textFolder.Text = setting.GenkaDataCurrentDirectory != "" ? setting.GenkaDataCurrentDirectory : setting.GenkaDataDirectory;
            checkNendo.Checked = setting.IsNendoMatchData;
            checkName.Checked = setting.IsNameMatchData;
            textTekiyo1.Text = setting.Tekiyo1;
            textTekiyo2.Text = setting.Tekiyo2;

            Button buttonFolder = new Button { Name = "buttonFolder", Text = "参照...", Left = 400, Top = 10, Width = 68 };
            buttonFolder.Click += (s, e) =>
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog { SelectedPath = textFolder.Text })
                {
                    // Cancelling the dialog leaves both the folder and the list unchanged.
                    if (fbd.ShowDialog(this) != DialogResult.OK) return;
                    textFolder.Text = fbd.SelectedPath;
                    FillList();
                }
            };
            // Each toggle rebuilds the whole list, which opens every file in the folder again.
            checkNendo.CheckedChanged += (s, e) => FillList();
            checkName.CheckedChanged += (s, e) => FillList();
            listData.Columns.Add("データ名", 220);
            listData.Columns.Add("年度", 60);
            listData.Columns.Add("更新日時", 150);
            Controls.AddRange(new Control[] {
                new Label { Text = "データの場所", Left = 12, Top = 15, Width = 84 }, textFolder, buttonFolder, checkNendo, checkName, listData,
                new Label { Text = "摘要（新規取得・除売却の資産）", Left = 12, Top = 265, Width = 168 }, textTekiyo1,
                new Label { Text = "摘要（その他の資産）", Left = 12, Top = 293, Width = 168 }, textTekiyo2 });
            // Runs after the columns exist and after the filters are set from the saved setting,
            // so the first list already honours them.
            FillList();
        }

        /// <summary>選ばれた減価償却データのファイル（未選択なら null）</summary>
        public string SelectedFile
        {
            // Returns null when nothing is selected, which includes any moment after a refill has
            // cleared the list.
            get { return listData.SelectedItems.Count == 0 ? null : (string)listData.SelectedItems[0].Tag; }
        }

        /// <summary>
        /// 減価償却データを読み込みます（ロックはすぐ外します。使用中なら IsInUse）。
        /// 減価償却データでないファイルは null
        /// </summary>
        internal static DataManager ReadGenkaData(string path_)
        {
            DataManager genkaData = new DataManager { AutoSaveInterval = TimeSpan.Zero };
            try
            {
                genkaData.Load(path_);
            }
            catch (Exception)
            {
                // Any exception while loading yields null instead of propagating, so unreadable or
                // foreign files are simply skipped by the caller.
                return null;
            }
            finally
            {
                // Runs after success and failure alike: DataFile is disposed when it is
                // IDisposable and then cleared, so the returned DataManager keeps no open file.
                IDisposable file = genkaData.DataFile as IDisposable;
                if (file != null) file.Dispose();
                genkaData.DataFile = null;
            }
            // A file that loads but has no table named FormGenkaImport.GENKA_TABLE is also treated
            // as not depreciation data.
            return genkaData.T.Tables[FormGenkaImport.GENKA_TABLE] != null ? genkaData : null;
        }

        /// <summary>
        /// フォルダの減価償却データを一覧にします（年度一致：X_Nendo がこのデータの年度、名称一致：ファイル名がこのデータの名前）
        /// </summary>
        private void FillList()
        {
            // Clearing first means an empty or missing folder leaves an empty list and drops any
            // previous selection.
            listData.Items.Clear();
            if (textFolder.Text == "" || !Directory.Exists(textFolder.Text)) return;
            // With no file path on this data, myName is empty, so the name filter keeps only files
            // whose name without extension is empty.
            string myName = Path.GetFileNameWithoutExtension(dm.FilePath ?? "");
            // Every file in the folder is opened, whatever its extension, in order of full path.
            foreach (string path in Directory.GetFiles(textFolder.Text).OrderBy(p => p))
            {
                DataManager genkaData = ReadGenkaData(path);
                if (genkaData == null) continue;
                string name = Path.GetFileNameWithoutExtension(path);
                // The year filter is a string comparison between the file's edition and this
                // data's Edition turned to text.
                if (checkNendo.Checked && genkaData.FileEdition != dm.Edition.ToString()) continue;
                // The name filter compares names without extension exactly, so differing case
                // fails it.
                if (checkName.Checked && name != myName) continue;
                // File.GetLastWriteTime gives local time, shown to the minute.
                ListViewItem item = new ListViewItem(new string[] { name, genkaData.FileEdition, File.GetLastWriteTime(path).ToString("yyyy/MM/dd HH:mm") });
                item.Tag = path;
                listData.Items.Add(item);
            }
        }

        /// <summary>
        /// 画面の設定を SyotokSetting に入れて保存します
        /// </summary>
        public void SaveSetting()
        {
            // All five screen values are copied before Save, so screen changes persist only when
            // this method is called.
            FendevioCommonConfigManager manager = FendevioCommonConfigManager.GetInstance();
            SyotokSettingClass setting = manager.SyotokSetting;
            // Stored as the current directory, which the constructor prefers over
            // GenkaDataDirectory the next time the control opens.
            setting.GenkaDataCurrentDirectory = textFolder.Text;
            setting.IsNendoMatchData = checkNendo.Checked;
            setting.IsNameMatchData = checkName.Checked;
            setting.Tekiyo1 = textTekiyo1.Text;
            setting.Tekiyo2 = textTekiyo2.Text;
            manager.Save();
        }

        /// <summary>
        /// レイアウトの初期化：連動の設定（摘要）を初期値に戻して保存します
        /// </summary>
        public static void SettingFileReset()
        {
            FendevioCommonConfigManager manager = FendevioCommonConfigManager.GetInstance();
            // Static, so it runs without the control; an open instance keeps showing the values it
            // copied at construction.
            manager.SyotokSetting.SettingReset();
            manager.Save();
        }
    }
}
