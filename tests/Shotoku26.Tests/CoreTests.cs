/*
 * Exercises the core data manager on a small hand-built data set: item rules, change events and
 * rollback, calculation triggers, saving and loading in both storage formats, choice lists,
 * auto-save recovery, loading an older edition, deferred recalculation and utility functions.
 * NewData gives each test its own manager with one form table, one detail table and a one-row
 * menu. Calc is registered through CalcManager so tests can count how often calculation runs.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Shotoku26.Tests
{
    public class CoreTests
    {
        // 帳票テーブル KOA025（単一項目）、明細 HSZ90012、MainMenu を持つ DataManager
        private static DataManager NewData()
        {
            DataManager dm = new DataManager { Edition = 2014, Version = "1.2", Ban = "26", Product = ProductType.所得税 };
            DataTable form = dm.T.Tables.Add("KOA025");
            form.Columns.Add("KOA025_T_1_1_1", typeof(decimal));
            DataTable detail = dm.T.Tables.Add("HSZ90012");
            detail.Columns.Add("VIEWIDX", typeof(int));
            detail.Columns.Add("C1", typeof(string));
            detail.Columns.Add("C2", typeof(decimal));
            dm.DBChangeEventEntry();
            MainMenuDataSet menu = new MainMenuDataSet();
            menu.Tables["MainMenu"].Rows.Add("KOA025", "SINKOKU", "第二表", "", "", 1, 1, true, true, "");
            dm.T.Tables.Add(menu.Tables["MainMenu"].Copy());
            dm.New();
            return dm;
        }

        /// <summary>
        /// Registered for KOA025. Each run adds to Count and writes KOA025_T_1_1_1 rounded down at
        /// 3 digits into KOA025_T_6_1_1, so 12345 gives 12000.
        /// </summary>
        private class Calc : ICalculate
        {
            public int Count;
            public string FormName { get { return "KOA025"; } }
            public void Calculate(DataManager D, EventArgs eventArgs_)
            {
                Count++;
                D["KOA025_T_6_1_1"].C = Utility.RoundDown(D["KOA025_T_1_1_1"].C, 3);
            }
        }

        [Fact]
        public void DataItemRulesAndRollback()
        {
            DataManager dm = NewData();
            dm["KOA025_T_1_1_1"].C = 1234.5m;
            Assert.Equal(1234.5m, dm["KOA025_T_1_1_1"].C);
            dm["KOA025_T_1_1_1"].A = FieldAttribute.入力;
            dm["KOA025_T_1_1_1"].C = 9;                 // 入力 は計算で上書きしない
            Assert.Equal(1234.5m, dm["KOA025_T_1_1_1"].C);
            Assert.False(Utility.DataFieldInputCheck(dm, "KOA025_T_1_1_1"));

            // A handler that always throws makes every later change fail. The exception is
            // expected to reach the caller, and the field keeps its old value.
            dm.DataChange += (s, e) => { throw new InvalidOperationException(); };
            Assert.False(dm.Modified);
            Assert.Throws<InvalidOperationException>(() => dm["X_JUNBI"].SC = "準備");
            Assert.Equal("", dm["X_JUNBI"].S);

            // The throwing handler is still attached, so the write passing without an exception
            // shows that a read-only manager raises no DataChange; the old value stays.
            dm.IsReadOnly = true;
            dm["X_STATUS"].SS = "NORMAL";
            Assert.Equal("", dm["X_STATUS"].S);
        }

        [Fact]
        public void CalculateOnChangeAndForced()
        {
            DataManager dm = NewData();
            Calc calc = new Calc();
            new CalcManager(dm).Add(calc);
            int changes = 0;
            dm.DataChange += (s, e) => changes++;

            // One input gives one calculation and one DataChange, so the write that Calc makes to
            // KOA025_T_6_1_1 is expected not to add a second event.
            dm["KOA025_T_1_1_1"].SC = "12345";
            Assert.Equal(1, calc.Count);
            Assert.Equal(12000m, dm["KOA025_T_6_1_1"].C);
            Assert.Equal(1, changes);

            // With InvokeEvent off, the change does not calculate. ForcedInvokeCalculate for the
            // form runs Calc once more (23456 gives 23000) and leaves InvokeEvent off.
            dm.InvokeEvent = false;
            dm["KOA025_T_1_1_1"].SC = "23456";
            Assert.Equal(1, calc.Count);
            dm.ForcedInvokeCalculate("KOA025");
            Assert.Equal(2, calc.Count);
            Assert.Equal(23000m, dm["KOA025_T_6_1_1"].C);
            Assert.False(dm.InvokeEvent);
        }

        [Theory]
        [InlineData(DBType.Xml)]
        [InlineData(DBType.CompressedXml)]
        public void SaveAndOpen(DBType type)
        {
            string path = Path.Combine(Path.GetTempPath(), "core_" + type + "_" + Guid.NewGuid().ToString("N") + ".dat");
            DataManager dm = NewData();
            dm.SaveDBType = type;
            dm["KOA025_T_1_1_1"].C = 1000;
            dm["KOA025_T_1_1_1"].A = FieldAttribute.入力;
            dm["KOA025_T_9_9_9"].S = "abc";
            dm["X_Version"].SS = "1.0";
            DataRow row = dm.T.Tables["HSZ90012"].NewRow();
            row["C2"] = 5m;
            dm.T.Tables["HSZ90012"].Rows.Add(row);
            dm.T.Tables["HSZ90012"].Rows.Add(dm.T.Tables["HSZ90012"].NewRow());
            Assert.True(dm.Modified);
            Assert.Equal("", row["C1"]);
            // A new detail row is expected to get VIEWIDX numbered from 1, so the second row added
            // has 2.
            Assert.Equal(2, dm.T.Tables["HSZ90012"].Rows[1]["VIEWIDX"]);
            dm.Save(path);
            Assert.False(dm.Modified);
            try
            {
                DataManager dm2 = NewData();
                bool after = false;
                // The callback runs inside Load and can already read KOA025_T_9_9_9, a field that
                // has no column in the tables NewData builds.
                dm2.afterLoadProc = d => after = d["KOA025_T_9_9_9"].S == "abc";
                dm2.Load(path);
                Assert.True(after);
                Assert.Equal(1000m, dm2["KOA025_T_1_1_1"].C);
                Assert.Equal(FieldAttribute.入力, dm2["KOA025_T_1_1_1"].A);
                Assert.Equal("2014", dm2.FileEdition);
                Assert.Equal("1.0", dm2.FileVersion);
                Assert.Equal(type, dm2.LoadDBType);
                DataRow[] rows = dm2.T.Tables["HSZ90012"].Select("", "VIEWIDX");
                Assert.Equal(2, rows.Length);
                Assert.Equal(5m, rows[0]["C2"]);
                Assert.True(MenuUtility.IsFormSelected(dm2, "KOA025", "SINKOKU"));
                Assert.False(dm2.Modified);
                // dm が開いたままなので読取専用
                Assert.True(dm2.IsReadOnly);
                Assert.True(dm2.IsInUse);
                dm2.CloseProcess();
            }
            finally
            {
                // dm is closed here so that its hold on the file ends before the delete.
                dm.CloseProcess();
                File.Delete(path);
            }
        }

        [Fact]
        public void ChoiceListThroughL()
        {
            string old = ListManager.FilePath;
            // ListManager.FilePath is static, so it is pointed at a temp file and restored
            // afterwards to leave the normal list file untouched.
            ListManager.FilePath = Path.Combine(Path.GetTempPath(), "core_list_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                DataManager dm = NewData();
                dm.getListNameProc = (DataManager d, string f, DataRow r, ref bool isDenshi) => "";
                // Writes 乙 and then 甲 into the first cell. After Save and Load, the read-back
                // expects 甲 above 乙, following the first two rows.
                foreach (string v in new[] { "乙", "甲" })
                {
                    string[,] list = dm["KZKIHO_T_1_1_2"].L[null];
                    list[0, 0] = v;
                    dm["KZKIHO_T_1_1_2"].L[null] = list;
                }
                ListManager.Save();
                ListManager.Load();
                string[,] back = dm["KZKIHO_T_1_1_2"].L[null];
                Assert.Equal(new[,] { { "", "" }, { "", "" }, { "甲", "" }, { "乙", "" } }, back);
                Assert.True(ListManager.isExistList("KZKIHO_T_1_1_2", ""));
            }
            finally
            {
                File.Delete(ListManager.FilePath);
                ListManager.FilePath = old;
            }
        }

        [Fact]
        public void AutoSaveLeavesRecoveryFile()
        {
            DataManager dm = NewData();
            // Removes any recovery file left from an earlier run, which would otherwise satisfy
            // the check below.
            dm.DeleteRecoveryFile();
            dm.AutoSaveInterval = TimeSpan.FromMilliseconds(100);
            ManualResetEvent saved = new ManualResetEvent(false);
            // Wrapping AutoSave to set the event lets the test wait up to 5 s for the first auto
            // save instead of sleeping.
            dm.AutoSaveProcedure = () => { dm.AutoSave(); saved.Set(); };
            dm.New();
            dm["X_JUNBI"].SC = "準備";
            Assert.True(saved.WaitOne(5000));
            dm.AutoSaveInterval = TimeSpan.Zero;
            dm.New();   // タイマー停止

            DataManager next = NewData();
            // A second manager finds the recovery file left by dm. Recovered data counts as
            // modified, and CloseProcess removes the file.
            Assert.True(next.IsExistRecoveryFile);
            next.LoadRecovery();
            Assert.Equal("準備", next["X_JUNBI"].S);
            Assert.True(next.Modified);
            next.CloseProcess();
            Assert.False(next.IsExistRecoveryFile);
        }

        [Fact]
        public void OldEditionGoesToOldTAndMoves()
        {
            string path = Path.Combine(Path.GetTempPath(), "core_old_" + Guid.NewGuid().ToString("N") + ".dat");
            DataManager dm = NewData();
            // Only the recorded year is set to 2013, which is enough for the loaded file to count
            // as an older edition.
            dm["X_Nendo"].SS = "2013";
            dm.T.Tables["HSZ90012"].Rows.Add(dm.T.Tables["HSZ90012"].NewRow());
            dm.Save(path);
            dm.CloseProcess();
            try
            {
                DataManager dm2 = NewData();
                // The callback empties the current tables and moves the old data back with
                // MoveToNewDB, which must report success.
                dm2.afterLoadProc = d => { d.T.Clear(); Assert.True(Utility.MoveToNewDB(d, null, true)); };
                dm2.Load(path);
                Assert.True(dm2.IsOldEdition);
                Assert.Empty(dm2.OldT.Tables);
                // After the move, OldT holds no tables, the detail row is back in HSZ90012 and the
                // data is modified.
                Assert.Equal(1, dm2.T.Tables["HSZ90012"].Rows.Count);
                Assert.True(MenuUtility.IsFormSelected(dm2, "SINKOKU"));
                Assert.True(dm2.Modified);
                dm2.CloseProcess();
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DeferredRecalcAndInitRows()
        {
            DataManager dm = NewData();
            Calc calc = new Calc();
            new CalcManager(dm).Add(calc);
            dm.CreateInitDBRows("HSZ90012", 3);
            // Called twice with the same count, the third row by VIEWIDX still has index 3.
            // Creating these rows neither marks the data modified nor runs Calc.
            dm.CreateInitDBRows("HSZ90012", 3);
            Assert.Equal(3, dm.T.Tables["HSZ90012"].Select("", "VIEWIDX")[2]["VIEWIDX"]);
            Assert.False(dm.Modified);
            Assert.Equal(0, calc.Count);

            // With AllCalculate off, the change only sets RecalculateFlag.
            // ForcedInvokeCalculate(null) clears it, and ChangeRecalcState fires on setting and on
            // clearing, hence 2.
            dm.AllCalculate = false;
            int states = 0;
            dm.ChangeRecalcState += (s, e) => states++;
            dm["KOA025_T_1_1_1"].SC = "1";
            Assert.Equal(0, calc.Count);
            Assert.True(dm.RecalculateFlag);
            dm.ForcedInvokeCalculate(null);
            Assert.False(dm.RecalculateFlag);
            Assert.Equal(2, states);
        }

        [Fact]
        public void UtilityRules()
        {
            // Both helpers are expected to round the magnitude: −1299.9 rounded down gives −1200,
            // and −1201 rounded up gives −1300.
            Assert.Equal(-1200m, Utility.RoundDown(-1299.9m, 2));
            Assert.Equal(-1300m, Utility.RoundUp(-1201m, 2));
            Assert.Equal(new DateTime(2014, 1, 2), Utility.WarekiToDateTime("H", "26", "1", "2"));
            // An empty era code is expected to throw LambdaException.
            Assert.Throws<LambdaException>(() => Utility.WarekiToDateTime("", "26", "1", "2"));
            DataManager dm = NewData();
            dm["KZTMP1_T_1_1_29"].S = "所得税及び復興特別所得税";
            System.Collections.Generic.Dictionary<string, string> ex = new System.Collections.Generic.Dictionary<string, string>();
            ex.Add("KZTMP1_T_1_1_29", "所得税及び復興特別所得税");
            // With a dictionary naming the field's current value, IsExistHashData is expected to
            // give false; with null it gives true.
            Assert.False(dm.IsExistHashData("KZTMP1", ex));
            Assert.True(dm.IsExistHashData("KZTMP1", null));
        }
    }
}
