/*
 * Checks the calculation classes end to end. Each test builds its own DataManager from the schema
 * and menu embedded in the program assembly, writes input cells through the indexer or adds detail
 * rows, runs CalculateMain.AllExecute and compares output cells with amounts worked out by hand.
 * NewData wires the calculation hook before reading the schema and registering change events, and
 * the helpers below only touch the DataSet that NewData returns. Because no data is shared between
 * tests, their order does not matter.
 */
using System;
using System.Data;
using System.IO;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shotoku26;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>
    /// 計算クラスごとに1件、CalculateMain.AllExecute を通して（DKIHON は項目変更から）。金額は手計算
    /// </summary>
    public class CalculationTests
    {
        // 組み込みのスキーマとメニューを読んだ新規データ（一般B・青色）。計算は FormMain と同じくつなぐ
        private static DataManager NewData()
        {
            DataManager D = new DataManager();
            // The DKIHON test sets a cell and reads the result without calling Run, so its
            // recalculation comes only through this hook and the change events registered below.
            D.calculateAllExecute = new DataManager.CalculateAllExecute(CalculateMain.AllExecute);
            System.Reflection.Assembly asm = typeof(CalculateMain).Assembly;
            // The schema is read from a manifest resource, so its name must match the assembly's
            // default namespace plus the file name. Tables that AddRow fills, such as KOB0601 and
            // HSZ9001, exist only after this line.
            using (Stream s = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku26.Shotoku2014.xsd")) D.T.ReadXmlSchema(s);
            // Change events are registered only after the schema has created the tables.
            D.DBChangeEventEntry();
            MainMenuDataSet menu = new MainMenuDataSet();
            using (Stream s = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku26.MenuData.xml")) menu.ReadXml(s);
            // A DataTable can belong to only one DataSet, and adding the menu's own table would
            // throw, so a copy is added instead.
            D.T.Tables.Add(menu.Tables["MainMenu"].Copy());
            // These three cells are the baseline for every test. Tests change them afterwards, for
            // example the KKIHON test sets X_KKIHON_T_1_22_1 to "4" and the KOA028 test sets it to
            // "3".
            D["X_KKIHON_T_1_22_1"].SS = "1";
            D["X_KKIHON_T_1_23_1"].SS = "0";
            D["KKIHON_T_1_24_1"].SS = "1";
            return D;
        }

        private static void Select(DataManager D, string id, string kubun)
        {
            // Sets VISIBLE on every menu row that matches both ID and KUBUN. If nothing matches,
            // the menu is left unchanged.
            foreach (DataRow r in D.T.Tables["MainMenu"].Select("ID = '" + id + "' AND KUBUN = '" + kubun + "'")) r["VISIBLE"] = true;
        }

        private static void AddRow(DataManager D, string table, params object[] columnsAndValues)
        {
            DataRow r = D.T.Tables[table].NewRow();
            // The arguments alternate between column name and value, so an odd count throws at i +
            // 1. Amounts are passed as decimals, using the M suffix.
            for (int i = 0; i < columnsAndValues.Length; i += 2) r[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            D.T.Tables[table].Rows.Add(r);
        }

        private static void Run(DataManager D)
        {
            // Calls the same method that the calculateAllExecute hook points to, with empty event
            // arguments.
            CalculateMain.AllExecute(D, EventArgs.Empty);
        }

        // 所得 5,000,000 − 所得控除 1,234,567 = 3,765,433 → 千円未満切捨て 3,765,000
        // 税額 3,765,000×20%−427,500 = 325,500、源泉 300,000
        private static DataManager IppanB()
        {
            // This shared setup is used by both the KOA025 and the KOF010 tests, which check
            // different outputs from the same inputs.
            DataManager D = NewData();
            D["KOA021_T_2_7_14"].SS = "5000000";
            D["KOA024_T_10_1_16"].SS = "1234567";
            D["KOA025_T_1_4_1"].SS = "300000";
            return D;
        }

        [Fact]
        public void KKIHON_扶養控除()
        {
            // 平成10.5.1生 一般 380,000、平成6.4.1生 特定 630,000、昭和15.3.3生 老人 480,000（T_2_7 が空）、計 1,490,000。損失震災(4)は "3"
            DataManager D = NewData();
            D["X_KKIHON_T_1_22_1"].SS = "4";
            string[] birth3 = { "平成", "10", "5", "1" }, birth4 = { "平成", "6", "4", "1" }, birth5 = { "昭和", "15", "3", "3" };
            // e goes over era, year, month and day, filling rows T_2_3 to T_2_6 in columns 3, 4
            // and 5. For example, e = 0 writes "平成", "平成" and "昭和" to KKIHON_T_2_3_3, _4 and _5.
            for (int e = 0; e < 4; e++)
            {
                D["KKIHON_T_2_" + (3 + e) + "_3"].SS = birth3[e];
                D["KKIHON_T_2_" + (3 + e) + "_4"].SS = birth4[e];
                D["KKIHON_T_2_" + (3 + e) + "_5"].SS = birth5[e];
            }
            Run(D);
            Assert.Equal("一般", D["KKIHON_T_2_8_3"].S);
            Assert.Equal("特定", D["KKIHON_T_2_8_4"].S);
            Assert.Equal("老人", D["KKIHON_T_2_8_5"].S);
            // The three deductions of 380,000, 630,000 and 480,000 add up to 1,490,000.
            Assert.Equal(1490000M, D["KKIHON_T_2_10_13"].C);
            Assert.Equal("3", D["KKIHON_T_1_22_1"].S);
        }

        [Fact]
        public void DKIHON_項目変更で再計算()
        {
            DataManager D = NewData();
            D["X_NOZEISHANM"].SC = "山田太郎";
            Assert.Equal("山田太郎", D["DKIHON_T_1_1_1"].S);
        }

        [Fact]
        public void KODE03_所得の内訳集計()
        {
            // 給与 2行: 収入 5,000,000+1,000,000、源泉 300,000+50,000。利子 1行: 10,000、1,531
            DataManager D = NewData();
            // The first two rows have the same C1 value, "給与". That is why the test expects three
            // rows but only two kinds.
            AddRow(D, "KOB0601", "C1", "給与", "C2", "給料", "C7", 5000000M, "C9", 300000M);
            AddRow(D, "KOB0601", "C1", "給与", "C2", "賞与", "C7", 1000000M, "C9", 50000M);
            AddRow(D, "KOB0601", "C1", "利子", "C2", "預金", "C7", 10000M, "C9", 1531M);
            Run(D);
            Assert.Equal(6000000M, D["KODE03_T_1_10_6"].C);
            Assert.Equal(350000M, D["KODE03_T_1_11_6"].C);
            Assert.Equal(2M, D["KODE03_T_1_2_100"].C);   // 源泉のある種類 給与・利子
            Assert.Equal(3M, D["KODE03_T_1_3_100"].C);   // 行数
        }

        [Fact]
        public void KODE06_青色の専従者()
        {
            DataManager D = NewData();
            Select(D, "KOA211", "KESSAN");
            D["KOA212_T_4_1_1"].SS = "山田花子";
            D["KOA212_T_4_4_1"].SS = "12";
            D["KOA212_T_4_7_1"].SS = "1200000";
            Run(D);
            Assert.Equal("山田花子", D["KODE06_T_1_1_1"].S);
            Assert.Equal(1200000M, D["KODE06_T_1_4_1"].C);
            Assert.Equal(1M, D["KODE06_T_1_5_1"].C);
        }

        [Fact]
        public void KOA023_第一表の合計()
        {
            // 1,200,000 + 300,000 + 45,000 = 1,545,000
            DataManager D = NewData();
            D["KOA021_T_2_6_1"].SS = "1200000";
            D["KOA021_T_2_6_5"].SS = "300000";
            D["KOA021_T_2_6_8"].SS = "45000";
            Run(D);
            Assert.Equal(1545000M, D["KOA023_T_1_1_9"].C);
        }

        [Fact]
        public void KOA028_本年の純損失()
        {
            // 損失申告、総所得 −2,000,000 → 純損失 2,000,000
            DataManager D = NewData();
            D["X_KKIHON_T_1_22_1"].SS = "3";
            // Both cells are given the same negative amount. The expected 2,000,000 is its
            // absolute value.
            D["KOA027_T_2_7_3"].SS = "-2000000";
            D["KOA027_T_2_7_8"].SS = "-2000000";
            Run(D);
            Assert.Equal(2000000M, D["KOA028_T_1_6_1"].C);
        }

        [Fact]
        public void KOA025_一般Bの税額()
        {
            // 復興 325,500×2.1% = 6,835.5 → 6,835、計 332,335、源泉 300,000 を引いて 32,335 → 百円未満切捨て 32,300
            DataManager D = IppanB();
            Run(D);
            Assert.Equal(3765000M, D["KOA025_T_6_1_1"].C);
            Assert.Equal(325500M, D["KOA025_T_6_1_2"].C);
            Assert.Equal(6835M, D["KOA025_T_6_1_22"].C);
            Assert.Equal(32300M, D["KOA025_T_6_1_14"].C);
        }

        [Fact]
        public void KOF010_源泉の税込換算()
        {
            // 税額 325,500、源泉 300,000×100/102.1 = 293,829.57… → 切上げ 293,830
            // 325,500 − 293,830 = 31,670 → 百円未満切捨て 31,600
            DataManager D = IppanB();
            Run(D);
            Assert.Equal(3765000M, D["KOF010_T_1_1_3"].C);
            Assert.Equal(293830M, D["KOF010_T_1_1_9"].C);
            Assert.Equal(31600M, D["KOF010_T_1_1_10"].C);
        }

        [Fact]
        public void KOF020_予定納税()
        {
            // 10,000,000 − 2,000,000 = 8,000,000、税額 8,000,000×23%−636,000 = 1,204,000
            // ×1.021 = 1,229,284 → 1,229,200、1/3 = 409,733.3 → 409,700
            DataManager D = NewData();
            D["KOA021_T_2_7_14"].SS = "10000000";
            D["KOA024_T_10_1_16"].SS = "2000000";
            Run(D);
            Assert.Equal(1204000M, D["KOF010_T_1_1_10"].C);
            Assert.Equal(1229200M, D["KOF020_T_1_1_1"].C);
            Assert.Equal(409700M, D["KOF020_T_1_1_2"].C);
        }

        // 土地 30,000,000 と 5,000,000（2行で小計行あり）、その他の財産 預託金等 1,000,000
        private static DataManager Zaisan()
        {
            DataManager D = NewData();
            AddRow(D, "HSZ9001", "C1", "宅地", "C8", 30000000M);
            AddRow(D, "HSZ9001", "C1", "宅地", "C8", 5000000M);
            AddRow(D, "HSZ90012", "C1", "預託金等", "C8", 1000000M);
            return D;
        }

        [Fact]
        public void HSZ900_財産の合計()
        {
            // 合計 35,000,000 + 1,000,000 = 36,000,000、明細表 土地2行+土地計+預託金等 = 4行
            // 変更イベントを止めずに呼んでも（ConvertYomikomi）明細表の作り直しに再計算が割り込まない
            DataManager D = Zaisan();
            Run(D);
            Assert.Equal(35000000M, D["HSZ900_T_3_1_1"].C);
            Assert.Equal(1000000M, D["HSZ900_T_1_3_3"].C);
            Assert.Equal(36000000M, D["HSZ900_T_1_3_11"].C);
            // Four rows are expected: two land rows, the land subtotal row, and the 預託金等 row.
            Assert.Equal(4, D.T.Tables["HSZ90013"].Rows.Count);

            // その他の財産 の行で種類が一覧のどれでもない（未選択の）もの 500,000 も合計に入る
            AddRow(D, "HSZ90012", "C8", 500000M);
            Run(D);
            Assert.Equal(36500000M, D["HSZ900_T_1_3_11"].C);
        }

        [Fact]
        public void KODE10_明細表1ページ目()
        {
            // 1ページ目: 行1 土地 30000000、行3 （土地計） 35000000
            DataManager D = Zaisan();
            // Page 1 is chosen before the run. The 明細表 amounts are then compared as text through
            // .S, not as decimals.
            D["KODE10_T_1_0_1"].SS = "1";
            Run(D);
            Assert.Equal("土地", D["KODE10_T_1_1_1"].S);
            Assert.Equal("30000000", D["KODE10_T_1_9_1"].S);
            Assert.Equal("（土地計）", D["KODE10_T_1_5_3"].S);
            Assert.Equal("35000000", D["KODE10_T_1_9_3"].S);
        }
    }
}
