/*
 * Runs the file-management dialogs of the main program against data files saved in a per-test temp
 * folder: open, rename, backup and restore, delete, status change, bulk change of tax accountant
 * details, carry-forward, start page, menu editing, options and the update check. A template
 * manager with a KZKIHO table and a three-row menu is the pattern for every saved file and for
 * TestMain, which exposes the main form's protected dialog procedures. Modal dialogs are operated
 * through Drive, and messageCloser closes message windows for the life of each test instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>
    /// Shares the "Dialogs" collection with ConvertTests, so the two classes never run in parallel
    /// over Application.OpenForms and the static DataFileUtility.DataFolder.
    /// </summary>
    [Collection("Dialogs")]
    public class DialogsTests : IDisposable
    {
        // FormMainBase の画面の処理を呼ぶための最小の継承先（表示はしません）
        private class TestMain : FormMainBase
        {
            public TestMain(DataManager template_)
            {
                configManager = ConfigManager.GetInstance();
                // Takes only the template's tables, so files opened through the main form find the
                // same layout.
                _dataManager.T.Merge(template_.T.Clone());
                _dataManager.AutoSaveInterval = TimeSpan.Zero;
            }
            public DataManager DM { get { return _dataManager; } }
            public bool Open(FormOpen f) { return FormOpenShowProc(f, "データを開く", "02", null); }
            public void DeleteStatus(FormOpen f) { DeleteStatusFormShowProc(f, null); }
            public void Zeirishi(FormSearch f) { ZeirishiIkkatuProc(f, FormOpen.DataColumnInitialize); }
            public void Kurikoshi(FormOpen f, Action<DataManager> p) { FormKurikoshiShowProc(f, p, "データ繰越", "04-1", null); }
        }

        /// <summary>
        /// A new GUID per instance, and xUnit builds one instance per test, so each test gets its
        /// own folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dialogs" + Guid.NewGuid().ToString("N"));
        private readonly DataManager template = new DataManager { Edition = 2014, Version = "1.2", Ban = "26", AutoSaveInterval = TimeSpan.Zero };
        private Exception driveError;
        // 処理が表示するメッセージ（M140 など）を閉じます
        private readonly Timer messageCloser = new Timer { Interval = 50 };

        public DialogsTests()
        {
            Directory.CreateDirectory(dir);
            DataTable form = template.T.Tables.Add("KZKIHO");
            foreach (string field in FormZeirishiMaster.ZeirishiFields)
            {
                form.Columns.Add(field, typeof(string));
            }
            MainMenuDataSet menu = new MainMenuDataSet();
            DataTable rows = menu.Tables["MainMenu"];
            rows.Rows.Add("KOA210", "KESSAN", "青色決算書", "", "", 1, 1, true, true, "");
            // KOA211 names KOA210 in KESSAN as its parent, so hiding KOA210 is expected to hide it
            // as well.
            rows.Rows.Add("KOA211", "KESSAN", "一頁", "KOA210", "KESSAN", 1, 2, true, true, "");
            // KOB010 differs from the other rows in its ninth value; HideFormWithMenuEdit expects
            // it to stay visible after being unchecked.
            rows.Rows.Add("KOB010", "KEISAN", "計算書", "", "", 1, 1, true, false, "");
            template.T.Tables.Add(rows.Copy());
            // A non-data file in the folder; the lists are expected to show only the saved .dat
            // files.
            File.WriteAllText(Path.Combine(dir, "memo.txt"), "not data");
            messageCloser.Tick += (s, e) =>
            {
                foreach (Form message in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f is MessageBase).ToList())
                {
                    message.Close();
                }
            };
            messageCloser.Start();
        }

        public void Dispose()
        {
            messageCloser.Dispose();
            Directory.Delete(dir, true);
        }

        private string SaveData(string name_)
        {
            // Each file is built from the template and marked NORMAL so the open and status tests
            // have a known value. CloseProcess releases the file, because a file still held would
            // open read-only.
            DataManager dm = DataFileUtility.CreateWorkDataManager(template);
            dm.New();
            dm["X_STATUS"].SS = "NORMAL";
            string path = Path.Combine(dir, name_);
            dm.Save(path);
            dm.CloseProcess();
            return path;
        }

        // 次に表示された T の画面で act_ を行います（モーダルの画面を操作するため）
        private void Drive<T>(Action<T> act_) where T : Form
        {
            // The calls that show dialogs block, so Drive is set up before them. The tick finds
            // the visible modal dialog, disposes the timer so the action runs once, and on failure
            // stores the exception and closes the dialog so the blocking call returns.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form == null) return;
                timer.Dispose();
                try { act_(form); }
                catch (Exception ex) { driveError = ex; form.Close(); }
            };
            timer.Start();
        }

        private static void Check(FormOpen f_, params int[] rows_)
        {
            // Indexes are positions in the grid's data table, so files are ticked in list order.
            DataTable table = (DataTable)f_.DataList.Grid.DataSource;
            foreach (int row in rows_)
            {
                table.Rows[row][FormOpen.COLUMN_CHECK] = true;
            }
        }

        // Job B2: データを開く。選ばずに開く（何もしない）、使用中のファイルは読取専用で開く
        [Fact]
        public void OpenSavedFileInUseReadOnly()
        {
            SaveData("a.dat");
            string b = SaveData("b.dat");
            // Holding b open for reading with FileShare.Read makes the program find it in use, so
            // it is expected to open read-only.
            using (FileStream other = new FileStream(b, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TestMain main = new TestMain(template))
            using (FormOpen f = new FormOpen { Folder = dir })
            {
                Drive<FormOpen>(o =>
                {
                    Assert.Equal(2, o.DataList.Grid.Rows.Count);
                    // With no current cell, OK is expected to do nothing. Then the second row,
                    // b.dat, is chosen.
                    o.DataList.Grid.CurrentCell = null;
                    o.OKButton.PerformClick();
                    Assert.Equal(DialogResult.None, o.DialogResult);
                    o.DataList.Grid.CurrentCell = o.DataList.Grid.Rows[1].Cells[UserControlDataList.COLUMN_FILENAME];
                    o.OKButton.PerformClick();
                });
                Assert.True(main.Open(f));
                Assert.Null(driveError);
                Assert.Equal(b, main.DM.FilePath);
                Assert.True(main.DM.IsReadOnly && main.DM.IsInUse);
                Assert.Equal("NORMAL", main.DM["X_STATUS"].S);
                // The opened file is expected first in the recent-files log.
                Assert.Equal(b, ConfigManager.GetInstance().Setting.OpenFileLog[0]);
                main.DM.CloseProcess();
            }
        }

        // データを開く画面のプロパティでファイル名を変える。既にある名前には変えない
        [Fact]
        public void RenameInProperty()
        {
            SaveData("a.dat");
            SaveData("b.dat");
            using (DialogPropertyEdit pe = new DialogPropertyEdit())
            using (FormOpen f = new FormOpen { Folder = dir, PropertyEdit = pe })
            {
                // Shown modelessly so the test can set the current cell and press the property
                // button; the rename dialog that button opens is modal and handled by Drive.
                f.Show();
                f.DataList.Grid.CurrentCell = f.DataList.Grid.Rows[0].Cells[UserControlDataList.COLUMN_FILENAME];
                Drive<DialogPropertyEdit>(p =>
                {
                    // Renaming to a name that exists is refused and leaves the dialog open, then
                    // c.dat is accepted.
                    p.NewName = "b.dat";
                    p.OKButton.PerformClick();
                    Assert.Equal(DialogResult.None, p.DialogResult);
                    p.NewName = "c.dat";
                    p.OKButton.PerformClick();
                });
                f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "プロパティ").PerformClick();
                // Rows show names without .dat, and after a is renamed the list holds b and c.
                Assert.Equal(new[] { "b", "c" }, ((DataTable)f.DataList.Grid.DataSource).Rows.Cast<DataRow>().Select(r => r[UserControlDataList.COLUMN_FILENAME]));
            }
            Assert.Null(driveError);
            Assert.True(File.Exists(Path.Combine(dir, "c.dat")) && !File.Exists(Path.Combine(dir, "a.dat")));
        }

        // Job B4/B5: 2つをバックアップし、1つをリストア。選ばずに実行しても何もしない
        [Fact]
        public void BackupTwoRestoreOne()
        {
            string a = SaveData("a.dat");
            SaveData("b.dat");
            string backup = Path.Combine(dir, "bk");
            using (FormBackup f = new FormBackup(template, null, true) { SearchForm = new FormSearch(), BackupLogForm = new FormBackupLog() })
            {
                f.DataFolder = dir;
                f.BackupFolder = backup;
                f.Show();
                // OK before any file is chosen is expected to create no backup folder.
                f.OKButton.PerformClick();
                Assert.False(Directory.Exists(backup));
                // Set up before SelectButton, whose click opens the search dialog modally. The
                // later Drive handles the log dialog that OK opens after copying.
                Drive<FormSearch>(s => { Check(s, 0, 1); s.OKButton.PerformClick(); });
                f.SelectButton.PerformClick();
                Drive<FormBackupLog>(l => { Assert.Equal(2, l.Log.Rows.Count); l.Close(); });
                f.OKButton.PerformClick();
            }
            Assert.True(File.Exists(Path.Combine(backup, "a.dat")) && File.Exists(Path.Combine(backup, "b.dat")));

            File.Delete(a);
            // Built with false, this instance restores the deleted a.dat from the backup folder,
            // picked through the search text.
            using (FormBackup f = new FormBackup(template, null, false) { SearchForm = new FormSearch(), BackupLogForm = new FormBackupLog() })
            {
                f.DataFolder = dir;
                f.BackupFolder = backup;
                f.Show();
                Drive<FormSearch>(s => { s.SearchText = "a"; s.RefreshList(); Check(s, 0); s.OKButton.PerformClick(); });
                f.SelectButton.PerformClick();
                Drive<FormBackupLog>(l => { Assert.Equal("リストア", l.Log.Rows[2]["処理"]); l.Close(); });
                f.OKButton.PerformClick();
            }
            Assert.Null(driveError);
            Assert.Equal("NORMAL", DataFileUtility.GetFieldValue(a, "X_STATUS"));
        }

        // 新規（未保存）のデータを開いたままでもバックアップはファイルを写す
        [Fact]
        public void BackupWhileNewDataOpen()
        {
            SaveData("a.dat");
            string backup = Path.Combine(dir, "bk");
            DataManager open = DataFileUtility.CreateWorkDataManager(template);
            open.New();
            // The data passed in is new and never saved, and the backup of a.dat is still
            // expected; no log form is set here.
            using (FormBackup f = new FormBackup(open, null, true) { SearchForm = new FormSearch() })
            {
                f.DataFolder = dir;
                f.BackupFolder = backup;
                f.Show();
                Drive<FormSearch>(s => { Check(s, 0); s.OKButton.PerformClick(); });
                f.SelectButton.PerformClick();
                f.OKButton.PerformClick();
            }
            open.CloseProcess();
            Assert.Null(driveError);
            Assert.True(File.Exists(Path.Combine(backup, "a.dat")));
        }

        // Job B6: 削除。開いているデータは削除しない
        [Fact]
        public void DeleteOneNotTheOpenOne()
        {
            string a = SaveData("a.dat");
            string b = SaveData("b.dat");
            using (TestMain main = new TestMain(template))
            using (FormDelete f = new FormDelete { Folder = dir })
            {
                // a.dat is loaded in the main form, so deleting it is refused with a message in
                // Results while b.dat is removed.
                main.DM.Load(a);
                Drive<FormDelete>(d => { Check(d, 0, 1); d.OKButton.PerformClick(); });
                main.DeleteStatus(f);
                Assert.Null(driveError);
                Assert.True(File.Exists(a));
                Assert.False(File.Exists(b));
                Assert.Equal("a.dat：開いているデータは削除できません", f.Results[0]);
                main.DM.CloseProcess();
            }
        }

        // Job B7: ステータス変更。選ばずに変更しても何もしない
        [Fact]
        public void ChangeStatus()
        {
            SaveData("a.dat");
            string b = SaveData("b.dat");
            using (FormStatusEdit f = new FormStatusEdit { Folder = dir, DataManager = template })
            {
                f.Show();
                // Operated modelessly: OK with nothing ticked leaves DialogResult None. After b is
                // ticked and COMPLETE chosen, the grid shows 完了 and the file stores COMPLETE.
                f.OKButton.PerformClick();
                Assert.Equal(DialogResult.None, f.DialogResult);
                Check(f, 1);
                f.Status = DataStatusType.COMPLETE;
                f.OKButton.PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal("完了", ((DataTable)f.DataList.Grid.DataSource).Rows[1][FormOpen.COLUMN_STATUS]);
            }
            Assert.Equal("COMPLETE", DataFileUtility.GetFieldValue(b, "X_STATUS"));
        }

        // Job B8: 税理士基本情報一括変更を2つのデータに。税理士を選ばずに OK しても進まない
        [Fact]
        public void ChangeZeirishiInTwoFiles()
        {
            string a = SaveData("a.dat");
            string b = SaveData("b.dat");
            ZeirishiMaster master = new ZeirishiMaster();
            master.Entries.Add(new ZeirishiEntry { Name = "山田", Values = { "事務所", "", "東京都", "山田太郎", "03", "1234", "5678" } });
            // The master file is written with one entry and deleted at the end, so other tests
            // start without it.
            FormZeirishiMaster.SaveMaster(master);
            int calculated = 0;
            try
            {
                using (TestMain main = new TestMain(template))
                using (FormSearch f = new FormSearch { Folder = dir })
                {
                    // Counts partial calculations; one per changed file gives 2.
                    main.DM.calculatePartExecute = (dm, e) => calculated++;
                    Drive<FormSearch>(s =>
                    {
                        Check(s, 0, 1);
                        // Nested inside the search action because the master dialog opens from the
                        // search dialog's OK. The first OK with no entry selected is expected to
                        // do nothing.
                        Drive<FormZeirishiMaster>(m =>
                        {
                            m.OKButton.PerformClick();
                            Assert.Equal(DialogResult.None, m.DialogResult);
                            m.EntryList.SelectedIndex = 0;
                            m.OKButton.PerformClick();
                        });
                        s.OKButton.PerformClick();
                    });
                    main.Zeirishi(f);
                    Assert.True(f.DataList.Grid.Columns.Contains(FormOpen.COLUMN_CHECK));
                }
            }
            finally
            {
                File.Delete(FormZeirishiMaster.MasterFilePath);
            }
            Assert.Null(driveError);
            Assert.Equal(2, calculated);
            foreach (string path in new[] { a, b })
            {
                DataManager dm = DataFileUtility.CreateWorkDataManager(template);
                dm.Load(path);
                // Each file is expected to hold the entry's fourth value in KZKIHO_T_1_1_5.
                Assert.Equal("山田太郎", dm["KZKIHO_T_1_1_5"].S);
                dm.CloseProcess();
            }
        }

        // Job C1: 繰越。元のデータから作ったデータを今のデータのフォルダに保存し、元は変えない。選ばずに実行しても進まない
        [Fact]
        public void KurikoshiSavesIntoDataFolder()
        {
            string old = Path.Combine(dir, "old");
            Directory.CreateDirectory(old);
            // The source file sits in a subfolder while DataFolder is the main folder, so the
            // output can be told apart from the original.
            File.Move(SaveData("a.dat"), Path.Combine(old, "a.dat"));
            DataFileUtility.DataFolder = dir;
            using (TestMain main = new TestMain(template))
            using (FormOpen f = new FormOpen { Folder = old })
            {
                Drive<FormOpen>(o =>
                {
                    o.OKButton.PerformClick();
                    Assert.Equal(DialogResult.None, o.DialogResult);
                    Check(o, 0);
                    o.OKButton.PerformClick();
                });
                // The procedure marks the converted data 準備. The new a.dat in the data folder
                // carries it, while the source stays unmarked and DataFolder is unchanged.
                main.Kurikoshi(f, dm => dm["X_JUNBI"].SS = "準備");
            }
            Assert.Null(driveError);
            Assert.Equal(dir, DataFileUtility.DataFolder);
            Assert.Equal("準備", DataFileUtility.GetFieldValue(Path.Combine(dir, "a.dat"), "X_JUNBI"));
            Assert.Equal("", DataFileUtility.GetFieldValue(Path.Combine(old, "a.dat"), "X_JUNBI"));
        }

        // Job A7: スタート画面。無くなったファイルは開かず、新規作成は "New"
        [Fact]
        public void OpeningPage()
        {
            string a = SaveData("a.dat");
            Setting setting = ConfigManager.GetInstance().Setting;
            List<string> log = setting.OpenFileLog;
            // The recent-files log of the shared ConfigManager instance is replaced with a missing
            // file and a.dat, then restored at the end.
            setting.OpenFileLog = new List<string> { Path.Combine(dir, "gone.dat"), a };
            try
            {
                using (FormOpening f = new FormOpening { DataManager = template })
                {
                    f.Show();
                    DataGridView grid = f.DataList.Grid;
                    grid.CurrentCell = grid.Rows[0].Cells[UserControlDataList.COLUMN_FILENAME];
                    // Opening the missing entry is expected to leave FileName empty. Opening a.dat
                    // returns its path, and New returns FormOpening.NEW.
                    f.OpenButton.PerformClick();
                    Assert.Equal("", f.FileName);
                    grid.CurrentCell = grid.Rows[1].Cells[UserControlDataList.COLUMN_FILENAME];
                    f.OpenButton.PerformClick();
                    Assert.Equal(a, f.FileName);
                    f.NewButton.PerformClick();
                    Assert.Equal(FormOpening.NEW, f.FileName);
                }
            }
            finally
            {
                setting.OpenFileLog = log;
            }
        }

        // Job D3: 帳票メニューの設定で帳票（と子帳票）を非表示に。選べない帳票は切り替わらない
        [Fact]
        public void HideFormWithMenuEdit()
        {
            using (FormMenuEdit f = new FormMenuEdit(template.T) { IsAoiro = true })
            {
                f.Show();
                // Tree node keys join the menu ID and KUBUN.
                f.Tree.Nodes["KESSAN"].Nodes["KOA210_KESSAN"].Checked = false;
                f.Tree.Nodes["KEISAN"].Nodes["KOB010_KEISAN"].Checked = false;
                f.OKButton.PerformClick();
                DataTable menu = f.dataSet.Tables["MainMenu"];
                // Hiding KOA210 hides its child KOA211, and KOB010 stays visible despite being
                // unchecked. Only the KESSAN change flag is set, and the template's own menu is
                // unchanged, so the form edits its own copy.
                Assert.False((bool)menu.Select("ID = 'KOA211'")[0]["VISIBLE"]);
                Assert.True((bool)menu.Select("ID = 'KOB010'")[0]["VISIBLE"]);
                Assert.True(f.IsKESSANChange);
                Assert.False(f.IsKEISANChange || f.IsSYUSHIChange || f.IsDENSHIChange);
                Assert.True((bool)template.T.Tables["MainMenu"].Select("ID = 'KOA211'")[0]["VISIBLE"]);
            }
        }

        // Job L1: 設定を変えて、再起動（設定の読み直し）後も残る
        [Fact]
        public void OptionSurvivesRestart()
        {
            ConfigManager config = ConfigManager.GetInstance();
            try
            {
                using (FormOptionSetting f = new FormOptionSetting())
                {
                    f.Show();
                    f.IsStartPageShow = false;
                    f.ColorIndex = LaColorIndex.Yellow;
                    f.OKButton.PerformClick();
                }
                // Setting the value back in memory before Load shows that the asserted values come
                // from the saved file.
                config.Setting.IsStartPageShow = true;
                config.Load();
                Assert.False(config.Setting.IsStartPageShow);
                Assert.Equal(LaColorIndex.Yellow, config.Setting.ColorIndex);
            }
            finally
            {
                // Deletes the config file and reloads, so later tests see defaults.
                File.Delete(ConfigManager.FilePath);
                config.Load();
            }
        }

        // Job A7: 更新の確認（stubs/update の代わりの更新の場所）。選ばずにダウンロードしても取得しない
        [Fact]
        public void UpdateCheckAgainstStandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test's base directory until a folder containing stubs/update is
            // found.
            while (!Directory.Exists(Path.Combine(root, "stubs", "update")))
            {
                root = Path.GetDirectoryName(root);
            }
            // The trailing separator makes the file URI name the folder itself.
            string url = new Uri(Path.Combine(root, "stubs", "update") + Path.DirectorySeparatorChar).AbsoluteUri;
            try
            {
                // GetVersion reports a version only for FendevioCommon2.dll, and the list is
                // expected to hold one file.
                using (FormDownload f = new FormDownload(url) { VersionXMLFileName = "Shotoku26.xml", GetVersion = name => name == "FendevioCommon2.dll" ? "2.0.7.0" : "" })
                {
                    f.Show();
                    Assert.Equal(1, f.FileList.Items.Count);
                    // Downloading with the only entry unchecked is expected to fetch nothing, so
                    // ProgramFiles stays null.
                    f.FileList.SetItemChecked(0, false);
                    f.DownloadButton.PerformClick();
                    Assert.Null(f.ProgramFiles);
                    f.FileList.SetItemChecked(0, true);
                    f.DownloadButton.PerformClick();
                    Assert.Equal("Shotoku26.pdf", f.ProgramFiles.Programs.Single().FileName);
                }
                // The downloaded file lands in UPDATE_FOLDER, which is removed at the end.
                Assert.True(File.Exists(Path.Combine(FormDownload.UPDATE_FOLDER, "Shotoku26.pdf")));
            }
            finally
            {
                if (Directory.Exists(FormDownload.UPDATE_FOLDER)) Directory.Delete(FormDownload.UPDATE_FOLDER, true);
            }
        }
    }
}
