/*
 * Runs the conversion features of the income tax data: carry-forward of older files, reading
 * prepared data, building amended-return data, building prepared data and opening older files.
 * Helpers build data managers from the embedded schema and menu, save them into a per-test temp
 * folder and reopen them so the load callback ConvertMain.Open runs. A TestMain subclass calls the
 * main form's dialog procedures. Those procedures show modal dialogs, so Drive and Run poll with
 * Windows Forms timers that act on the dialog or close message windows while the blocking call
 * waits.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shotoku26;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>
    /// データ繰越・準備データ読込・修正申告データ作成・準備データ作成・古いファイルを開く（ConvertMain と変換の画面）
    /// </summary>
    [Collection("Dialogs")]
    public class ConvertTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each test its own folder, since xUnit creates one instance
        /// for every test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ConvertTests" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // DataFolder is static and shared by every test, so it is cleared before the folder it
            // may point into is deleted.
            DataFileUtility.DataFolder = null;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        // FormMain と同じく設定したデータで、FormMain.ToolClick.cs の変換・準備入力の画面の処理を呼びます
        private class TestMain : FormMainBase
        {
            public TestMain()
            {
                // Gives the main form's own data manager what NewData sets up for a fresh 2014
                // file: the tables from a clone of D.T, edition, version, ban and the calculation,
                // after-load and message hooks. Files opened through the main form are then
                // processed the same way as those opened through Open below.
                configManager = ConfigManager.GetInstance();
                DataManager D = NewData(2014, "1.2");
                _dataManager.T.Merge(D.T.Clone());
                _dataManager.Edition = D.Edition;
                _dataManager.Version = D.Version;
                _dataManager.Ban = D.Ban;
                _dataManager.calculateAllExecute = D.calculateAllExecute;
                _dataManager.afterLoadProc = D.afterLoadProc;
                _dataManager.MessageManKobetu = D.MessageManKobetu;
                _dataManager.AutoSaveInterval = TimeSpan.Zero;
            }
            public DataManager DM { get { return _dataManager; } }
            public void Convert(FormOpen f, Action<DataManager> proc) { FormKurikoshiShowProc(f, proc, f.Text, "04-1", null, false); }
            public bool Open(FormOpen f) { return FormOpenShowProc(f, "準備入力データを開く", "13", null, false); }
        }

        /// <summary>
        /// Holds an exception thrown inside a Drive action. Those asserts run on a timer tick and
        /// not on the test's own call stack, so each test checks this field after the blocking call
        /// returns.
        /// </summary>
        private Exception driveError;

        // 次に表示された T の画面で act_ を行います（失敗したら画面を閉じ、driveError に残します）
        private void Drive<T>(Action<T> act_) where T : Form
        {
            // The timer ticks on the UI thread only while messages are pumped, as a modal
            // ShowDialog does, so Drive must be set up before the call that shows the dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form == null) return;
                timer.Dispose();
                // Disposing on the first match makes the action run once. If the action throws,
                // the form is closed so the blocking call returns instead of hanging the test.
                try { act_(form); }
                catch (Exception ex) { driveError = ex; form.Close(); }
            };
            timer.Start();
        }

        private static void Choose(FormOpen f_)
        {
            // Ticks the check column of every row in the list's data table, so every listed file
            // is chosen, then confirms with OK.
            foreach (DataRow row in ((DataTable)f_.DataList.Grid.DataSource).Rows) row[FormOpen.COLUMN_CHECK] = true;
            f_.OKButton.PerformClick();
        }

        // 組み込みのスキーマとメニューを持つデータ（edition 年度版のプログラムが作るもの）。開くと ConvertMain.Open
        private static DataManager NewData(int edition, string version)
        {
            // Ban follows from the edition: 2014 − 1988 gives "26", and 2013 gives "25".
            DataManager D = new DataManager { Edition = edition, Version = version, Ban = (edition - 1988).ToString(), Product = ProductType.所得税, AutoSaveInterval = TimeSpan.Zero };
            D.calculateAllExecute = new DataManager.CalculateAllExecute(CalculateMain.AllExecute);
            D.afterLoadProc = new DataManager.AfterLoadProc(ConvertMain.Open);
            D.MessageManKobetu = new MessageManager();
            D.MessageManKobetu.MessageSettings.Add(new MessageSetting { ID = "SHOTOKU008", Title = "市区町村コード", MessageMain = "消しました" });
            System.Reflection.Assembly asm = typeof(CalculateMain).Assembly;
            // The same embedded schema is read for any edition, so older files are told apart by
            // the edition, version and ban they record.
            using (Stream s = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku26.Shotoku2014.xsd")) D.T.ReadXmlSchema(s);
            D.DBChangeEventEntry();
            MainMenuDataSet menu = new MainMenuDataSet();
            using (Stream s = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku26.MenuData.xml")) menu.ReadXml(s);
            D.T.Tables.Add(menu.Tables["MainMenu"].Copy());
            D.New();
            return D;
        }

        private string Save(DataManager D, string name)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            D.Save(path);
            // CloseProcess releases the file; CoreTests shows that a file still held by another
            // manager loads read-only and in use.
            D.CloseProcess();
            return path;
        }

        private static DataManager Open(string path)
        {
            DataManager D = NewData(2014, "1.2");
            // Loading through a NewData manager sends the file through ConvertMain.Open before the
            // test looks at it.
            D.Load(path);
            return D;
        }

        // action_ を行い、その間に出たメッセージ画面を閉じます。SHOTOKU008 の数を返します
        private static int Run(Action action_)
        {
            int count = 0;
            // The timer lives only while action_ runs. Every 50 ms it closes every visible message
            // window and counts those whose title contains the SHOTOKU008 ID registered in
            // NewData.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (MessageBase win in Application.OpenForms.OfType<MessageBase>().Where(f => f.Visible).ToList())
                    {
                        if (win.Title.Contains("SHOTOKU008")) count++;
                        win.Close();
                    }
                };
                timer.Start();
                action_();
            }
            return count;
        }

        // 一般B：所得 5,000,000、所得控除 1,234,567、源泉 300,000 → 申告納税額 32,300
        private static void IppanB(DataManager D)
        {
            D["X_KKIHON_T_1_22_1"].SS = "1";
            D["KKIHON_T_1_21_1"].SS = "確定";
            D["KOA021_T_2_7_14"].SS = "5000000";
            D["KOA024_T_10_1_16"].SS = "1234567";
            D["KOA025_T_1_4_1"].SS = "300000";
        }

        [Fact]
        public void Kurikoshi_2013年度版の2件を繰越()
        {
            // Only the second city entry is expected to be cleared by the carry-forward, which
            // raises SHOTOKU008 once, as the asserts below check.
            string[] cities = { "13101：東京都千代田区", "99999：どこにもない市" };
            DataManager old = null;
            for (int i = 0; i < 2; i++)
            {
                old = NewData(2013, "1.3");
                IppanB(old);
                old["X_NOZEISHANM"].SS = "繰越　太郎" + i;
                old["KKIHON_T_1_5_3"].SS = cities[i];
                old["KKIHON_T_2_3_3"].SS = "平成";
                old["X_TEISYUTSUDAYyy"].SS = "26";
                old["KOA024_T_7_9_1"].SS = "前年の様式の項目";
                old["KOS011_T_0_1_1"].SS = "23";
                // Selects the KOB060 form in the menu so the test can check that the selection is
                // carried over.
                old.T.Tables["MainMenu"].Select("ID = 'KOB060'")[0]["VISIBLE"] = true;
                // The second file is an amended return with a KOA029 amount; after conversion both
                // files are expected as 確定 with that amount at zero.
                if (i == 1)
                {
                    old["KKIHON_T_1_21_1"].SS = "修正";
                    old["KOA029_T_3_3_17"].SS = "1000";
                }
                DataRow row = old.T.Tables["KOB0601"].NewRow();
                row["C1"] = "給与";
                row["C2"] = "株式会社取引先";
                row["C7"] = 5000000M;
                old.T.Tables["KOB0601"].Rows.Add(row);
                CalculateMain.AllExecute(old, EventArgs.Empty);
                Save(old, "old" + i + ".dat");
            }

            old = NewData(2014, "1.2");
            // A current-edition file in the same folder. The list is expected to show only the two
            // older files, so same-edition data is not offered.
            Save(old, "this2014.dat");
            string output = Path.Combine(dir, "out");
            // Converted files are written to the data folder under their source names, which is
            // why the checks below open out/old0.dat and out/old1.dat.
            DataFileUtility.DataFolder = output;
            using (TestMain main = new TestMain())
            using (FormConvert f = new FormConvert(ConvertType.繰越) { DataManager = main.DM, Folder = dir })
            {
                // 一覧は前年度版の申告データの2件だけ
                Drive<FormConvert>(c => { Assert.Equal(2, c.DataList.Grid.Rows.Count); Choose(c); });
                // One SHOTOKU008 in total: the first file keeps its city code and the second loses
                // it.
                int n = Run(() => main.Convert(f, ConvertMain.Kurikoshi)); Assert.Null(driveError); Assert.Equal(1, n);
                Assert.Null(driveError);
            }

            for (int i = 0; i < 2; i++)
            {
                DataManager D = Open(Path.Combine(output, "old" + i + ".dat"));
                // Edition, ban and version become the current ones, the prepared-data mark stays
                // empty and the status is NORMAL.
                Assert.Equal(new[] { "2014", "26", "1.2", "", "NORMAL" }, new[] { "X_Nendo", "X_Ban", "X_Version", "X_JUNBI", "X_STATUS" }.Select(f => D[f].S));
                Assert.Equal("繰越　太郎" + i, D["X_NOZEISHANM"].S);
                Assert.Equal(i == 0 ? cities[0] : "", D["KKIHON_T_1_5_3"].S);
                Assert.Equal(i == 0 ? "13101" : "", D["KKIHON_T_1_5_4"].S);   // calculated after the unknown code was cleared
                Assert.Equal("平成", D["KKIHON_T_2_3_3"].S);
                Assert.Equal("1", D["X_KKIHON_T_1_22_1"].S);
                Assert.Equal("確定", D["KKIHON_T_1_21_1"].S);
                // The submission year moves on by one, from 26 to 27, while KOS011 keeps its 23.
                Assert.Equal("27", D["X_TEISYUTSUDAYyy"].S);
                Assert.Equal("23", D["KOS011_T_0_1_1"].S);
                Assert.Equal("", D["KKIHON_T_1_3_1"].S);
                Assert.Equal(0M, D["KOA021_T_2_7_14"].C);
                Assert.Equal(0M, D["KOA025_T_1_4_1"].C);
                Assert.Equal(0M, D["KOA029_T_3_3_17"].C);
                Assert.DoesNotContain(D.Items, item => item.FieldName == "KOA024_T_7_9_1");
                Assert.True(MenuUtility.IsFormSelected(D, "KOB060", "KEISAN"));   // 帳票の選択は引き継ぐ
                DataRow row = D.T.Tables["KOB0601"].Rows[0];
                // The detail row keeps its text columns, and its amount in C7 is reset to 0.
                Assert.Equal(new object[] { "給与", "株式会社取引先", 0M }, new[] { row["C1"], row["C2"], row["C7"] });
            }
        }

        [Fact]
        public void Henkan_前年度版の準備データを読込()
        {
            DataManager old = NewData(2013, "1.3");
            // Marked as prepared data, with a KZDAIR_T_4_1_1 value and a KOA025_T_6_0_6 flag that
            // the conversion is expected to drop from Items.
            old["X_JUNBI"].SS = "準備";
            old["X_NOZEISHANM"].SS = "準備　花子";
            old["KZDAIR_T_4_1_1"].SS = "指定番号";
            old["KOA025_T_6_0_6"].SS = "1";
            DataManager D = Open(Save(old, "junbi2013.dat"));

            ConvertMain.Henkan(D);

            // Henkan clears the prepared mark, sets KKIHON_T_1_3_1 to 読込データ and is expected to
            // place the old KZDAIR_T_4_1_1 value under KZDAIR_T_6_1_1.
            Assert.Equal(new[] { "2014", "", "NORMAL", "読込データ", "26", "指定番号", "準備　花子" },
                new[] { "X_Nendo", "X_JUNBI", "X_STATUS", "KKIHON_T_1_3_1", "KZDAIR_T_5_1_3", "KZDAIR_T_6_1_1", "X_NOZEISHANM" }.Select(f => D[f].S));
            Assert.DoesNotContain(D.Items, item => item.FieldName == "KOA025_T_6_0_6" || item.FieldName == "KZDAIR_T_4_1_1");
        }

        [Fact]
        public void Syusei_申告から修正申告データ()
        {
            DataManager D = NewData(2014, "1.2");
            IppanB(D);

            ConvertMain.Syusei(D);

            Assert.Equal(ShinkokuKubunCD.修正申告書, Table_KKIHON.GetShinkokuKubun(D));
            Assert.True(MenuUtility.IsFormSelected(D, "KOA029", "SINKOKU"));
            // The 32,300 tax from IppanB's figures appears in both KOA029_T_3_3_17 and _19, with
            // _20 at zero.
            Assert.Equal(new[] { 32300M, 32300M, 0M }, new[] { "KOA029_T_3_3_17", "KOA029_T_3_3_19", "KOA029_T_3_3_20" }.Select(f => D[f].C));
            // 所得を 6,000,000 に直すと申告納税額 236,500、増える税額 204,200
            D["KOA021_T_2_7_14"].SS = "6000000";
            CalculateMain.AllExecute(D, EventArgs.Empty);
            // 204,200 is 236,500 minus the 32,300 asserted above.
            Assert.Equal(new[] { 204200M, 204200M }, new[] { "KOA025_T_6_3_3", "KOA025_T_6_3_4" }.Select(f => D[f].C));
        }

        [Fact]
        public void JunbiSakusei_準備データを作り準備入力で開く()
        {
            DataManager D = NewData(2014, "1.2");
            IppanB(D);
            D["X_NOZEISHANM"].SS = "準備　次郎";
            D["X_TEISYUTSUDAYyy"].SS = "27";
            CalculateMain.AllExecute(D, EventArgs.Empty);

            Save(D, "a.dat");
            // JunbiSakusei writes into DataFolder; a.dat already exists there, so the new file is
            // expected as a(2).dat.
            DataFileUtility.DataFolder = dir;
            using (TestMain main = new TestMain())
            {
                using (FormJunbiSakusei f = new FormJunbiSakusei())
                {
                    Drive<FormJunbiSakusei>(Choose);
                    Run(() => main.Convert(f, ConvertMain.JunbiSakusei));
                }
                // 準備入力の一覧は準備データ a(2).dat だけ
                using (FormJunbiInput f = new FormJunbiInput())
                {
                    Drive<FormJunbiInput>(j =>
                    {
                        Assert.Equal(1, j.DataList.Grid.Rows.Count);
                        j.DataList.Grid.CurrentCell = j.DataList.Grid.Rows[0].Cells[UserControlDataList.COLUMN_FILENAME];
                        j.OKButton.PerformClick();
                    });
                    bool opened = false;
                    Run(() => opened = main.Open(f));
                    Assert.True(opened);
                    Assert.Null(driveError);
                }
                D = main.DM;
                Assert.Equal(Path.Combine(dir, "a(2).dat"), D.FilePath);
                // The opened file carries the 準備 mark, its year 27 moved on to 28, and the income
                // amount cleared.
                Assert.Equal(new[] { "準備", "NORMAL", "2014", "準備　次郎", "28", "" },
                    new[] { "X_JUNBI", "X_STATUS", "X_Nendo", "X_NOZEISHANM", "X_TEISYUTSUDAYyy", "KOA021_T_2_7_14" }.Select(f => D[f].S));
                D.CloseProcess();
            }
        }

        // 元のデータを選ばずに実行しても何も作らない
        [Fact]
        public void Convert_選ばずに実行()
        {
            Save(NewData(2013, "1.3"), "old.dat");
            DataFileUtility.DataFolder = Path.Combine(dir, "out");
            using (TestMain main = new TestMain())
            using (FormConvert f = new FormConvert(ConvertType.繰越))
            {
                Drive<FormConvert>(c =>
                {
                    c.OKButton.PerformClick();
                    // With nothing ticked, OK leaves DialogResult at None, so the action closes
                    // the form itself to end the modal call.
                    Assert.Equal(DialogResult.None, c.DialogResult);
                    c.Close();
                });
                Run(() => main.Convert(f, ConvertMain.Kurikoshi));
            }
            Assert.Null(driveError);
            Assert.False(Directory.Exists(Path.Combine(dir, "out")));
        }

        [Fact]
        public void Open_バージョン1_0のファイルはメニューを併合()
        {
            // A version 1.0 file whose stored menu is edited: one built-in row is deleted, an
            // unknown row is added, and KOA021 is renamed and hidden.
            DataManager old = NewData(2014, "1.0");
            DataTable menu = old.T.Tables["MainMenu"];
            menu.Select("ID = 'KZDAIS'")[0].Delete();
            menu.Rows.Add("OLD999", "SONOTA", "廃止した帳票", "", "", 99, 1, true, true, "");
            menu.Select("ID = 'KOA021'")[0]["CAPTION"] = "古い名前";
            menu.Select("ID = 'KOA021'")[0]["VISIBLE"] = false;
            // AcceptChanges removes the deleted row for good and marks the other rows unchanged
            // before saving.
            menu.AcceptChanges();

            DataManager D = Open(Save(old, "v10.dat"));

            menu = D.T.Tables["MainMenu"];
            // After loading, the built-in menu decides rows and captions, so KZDAIS is back,
            // OLD999 is gone and KOA021 gets its built-in caption, but KOA021's VISIBLE false from
            // the file is kept.
            Assert.Single(menu.Select("ID = 'KZDAIS' AND KUBUN = 'KIHON'"));
            Assert.Empty(menu.Select("ID = 'OLD999'"));
            DataRow row = menu.Select("ID = 'KOA021'")[0];
            Assert.Equal(new object[] { "申告書B 第一表", false }, new[] { row["CAPTION"], row["VISIBLE"] });
            Assert.Equal(FieldAttribute.E_NORMAL2, D["KOA028_T_5_1_6"].A);
        }
    }
}
