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
    /// データ繰越・準備データ読込・修正申告データ作成・準備データ作成・古いファイルを開く（ConvertMain）
    /// </summary>
    public class ConvertTests
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ConvertTests" + Guid.NewGuid().ToString("N"));

        // 組み込みのスキーマとメニューを持つデータ（edition 年度版のプログラムが作るもの）。開くと ConvertMain.Open
        private static DataManager NewData(int edition, string version)
        {
            DataManager D = new DataManager { Edition = edition, Version = version, Ban = (edition - 1988).ToString(), Product = ProductType.所得税, AutoSaveInterval = TimeSpan.Zero };
            D.calculateAllExecute = new DataManager.CalculateAllExecute(CalculateMain.AllExecute);
            D.afterLoadProc = new DataManager.AfterLoadProc(ConvertMain.Open);
            D.MessageManKobetu = new MessageManager();
            D.MessageManKobetu.MessageSettings.Add(new MessageSetting { ID = "SHOTOKU008", Title = "市区町村コード", MessageMain = "消しました" });
            System.Reflection.Assembly asm = typeof(CalculateMain).Assembly;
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
            D.CloseProcess();
            return path;
        }

        private static DataManager Open(string path)
        {
            DataManager D = NewData(2014, "1.2");
            D.Load(path);
            return D;
        }

        // action_ の間に出たメッセージ画面を閉じて数えます
        private static int Messages(Action action_)
        {
            int count = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (MessageBase win in Application.OpenForms.OfType<MessageBase>().Where(f => f.Visible).ToList()) { count++; win.Close(); }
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
            string[] cities = { "13101：東京都千代田区", "99999：どこにもない市" };
            string[] files = new string[2];
            for (int i = 0; i < 2; i++)
            {
                DataManager old = NewData(2013, "1.3");
                IppanB(old);
                old["X_NOZEISHANM"].SS = "繰越　太郎" + i;
                old["KKIHON_T_1_5_3"].SS = cities[i];
                old["KKIHON_T_2_3_3"].SS = "平成";
                old["X_TEISYUTSUDAYyy"].SS = "26";
                old["KOA024_T_7_9_1"].SS = "前年の様式の項目";
                old["KOS011_T_0_1_1"].SS = "23";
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
                files[i] = Save(old, "old" + i + ".dat");
            }

            for (int i = 0; i < 2; i++)
            {
                DataManager D = Open(files[i]);
                Assert.Equal(i, Messages(() => ConvertMain.Kurikoshi(D)));
                D = Open(Save(D, "new" + i + ".dat"));

                Assert.Equal(new[] { "2014", "26", "1.2", "", "NORMAL" }, new[] { "X_Nendo", "X_Ban", "X_Version", "X_JUNBI", "X_STATUS" }.Select(f => D[f].S));
                Assert.Equal("繰越　太郎" + i, D["X_NOZEISHANM"].S);
                Assert.Equal(i == 0 ? cities[0] : "", D["KKIHON_T_1_5_3"].S);
                Assert.Equal("平成", D["KKIHON_T_2_3_3"].S);
                Assert.Equal("1", D["X_KKIHON_T_1_22_1"].S);
                Assert.Equal("確定", D["KKIHON_T_1_21_1"].S);
                Assert.Equal("27", D["X_TEISYUTSUDAYyy"].S);
                Assert.Equal("23", D["KOS011_T_0_1_1"].S);
                Assert.Equal(0M, D["KOA021_T_2_7_14"].C);
                Assert.Equal(0M, D["KOA025_T_1_4_1"].C);
                Assert.Equal(0M, D["KOA029_T_3_3_17"].C);
                Assert.DoesNotContain(D.Items, item => item.FieldName == "KOA024_T_7_9_1");
                DataRow row = D.T.Tables["KOB0601"].Rows[0];
                Assert.Equal(new object[] { "給与", "株式会社取引先", 0M }, new[] { row["C1"], row["C2"], row["C7"] });
            }
        }

        [Fact]
        public void Henkan_前年度版の準備データを読込()
        {
            DataManager old = NewData(2013, "1.3");
            old["X_JUNBI"].SS = "準備";
            old["X_NOZEISHANM"].SS = "準備　花子";
            old["KZDAIR_T_4_1_1"].SS = "指定番号";
            old["KOA025_T_6_0_6"].SS = "1";
            DataManager D = Open(Save(old, "junbi2013.dat"));

            ConvertMain.Henkan(D);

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
            Assert.Equal(new[] { 32300M, 32300M, 0M }, new[] { "KOA029_T_3_3_17", "KOA029_T_3_3_19", "KOA029_T_3_3_20" }.Select(f => D[f].C));
            // 所得を 6,000,000 に直すと申告納税額 236,500、増える税額 204,200
            D["KOA021_T_2_7_14"].SS = "6000000";
            CalculateMain.AllExecute(D, EventArgs.Empty);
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

            ConvertMain.JunbiSakusei(D);
            D = Open(Save(D, "junbi.dat"));

            Assert.Equal(new[] { "準備", "NORMAL", "2014", "準備　次郎", "28", "" },
                new[] { "X_JUNBI", "X_STATUS", "X_Nendo", "X_NOZEISHANM", "X_TEISYUTSUDAYyy", "KOA021_T_2_7_14" }.Select(f => D[f].S));
        }

        [Fact]
        public void Open_バージョン1_0のファイルはメニューを併合()
        {
            DataManager old = NewData(2014, "1.0");
            DataTable menu = old.T.Tables["MainMenu"];
            menu.Select("ID = 'KZDAIS'")[0].Delete();
            menu.Rows.Add("OLD999", "SONOTA", "廃止した帳票", "", "", 99, 1, true, true, "");
            menu.Select("ID = 'KOA021'")[0]["CAPTION"] = "古い名前";
            menu.Select("ID = 'KOA021'")[0]["VISIBLE"] = false;
            menu.AcceptChanges();

            DataManager D = Open(Save(old, "v10.dat"));

            menu = D.T.Tables["MainMenu"];
            Assert.Single(menu.Select("ID = 'KZDAIS' AND KUBUN = 'KIHON'"));
            Assert.Empty(menu.Select("ID = 'OLD999'"));
            DataRow row = menu.Select("ID = 'KOA021'")[0];
            Assert.Equal(new object[] { "申告書B 第一表", false }, new[] { row["CAPTION"], row["VISIBLE"] });
            Assert.Equal(FieldAttribute.E_NORMAL2, D["KOA028_T_5_1_6"].A);
        }
    }
}
