using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Shotoku26;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>
    /// The program's jobs through FormMain itself: tools are clicked as the user would, dialogs answered by a timer.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private class Main : FormMain
        {
            public DataManager Data { get { return _dataManager; } }
        }

        private static readonly string[] SettingFiles = { "ToolbarSetting.xml", "DockSetting_Main.xml", ConfigManager.SETTING_FILENAME };

        public ProgramTests()
        {
            Dispose();
            // the settings other tests leave in the shared ConfigManager: start page on, settings of this edition
            Setting setting = ConfigManager.GetInstance().Setting;
            setting.IsStartPageShow = true;
            setting.Ban = "26";
        }

        public void Dispose()
        {
            RemoveSettings();
        }

        // the settings and list files beside the program (other tests and runs leave theirs there):
        // as on a fresh install, the first start takes the lists from ListMaster.xml
        internal static void RemoveSettings()
        {
            foreach (string f in SettingFiles.Select(f => Path.Combine(Application.StartupPath, f)).Concat(new[] { ListManager.FilePath })) {
                if (File.Exists(f)) File.Delete(f);
            }
            ConfigManager.GetInstance().Setting.ListVersion = "";
        }

        // Answers the next dialog of type T (polled on the UI thread) with the given action.
        private static void Answer<T>(Action<T> answer_) where T : Form
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (f != null && f.Visible) {
                    t.Stop();
                    answer_(f);
                }
            };
            t.Start();
        }

        private static void Click(FormMain w_, string key_)
        {
            typeof(ToolBase).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(w_.Toolbars.Tools[key_], null);
            Application.DoEvents();
        }

        // Starts the program; the start page is answered with 新規作成.
        private static Main Start()
        {
            Answer<FormOpening>(f => f.NewButton.PerformClick());
            Main w = new Main();
            w.Show();
            for (int i = 0; i < 20 && w.Data.T.Tables.Count == 0; i++) Application.DoEvents();
            Application.DoEvents();
            return w;
        }

        private static void Close(Main w_)
        {
            w_.Data.Modified = false;
            w_.Close();
            Application.DoEvents();
        }

        private static FormMDIBase Show(Main w_, string key_)
        {
            w_.TyouhyouShow(key_, key_);
            Application.DoEvents();
            return (FormMDIBase)w_.ActiveMdiChild;
        }

        // The editor (text box or drop-down) of the active cell.
        private static Control Editor(FormMDIBase f_)
        {
            return Descendants(f_).First(c => c.Visible && (c is laTextBox && ((laTextBox)c).Cell.FNo == f_.GetActiveFldNo()
                || c is laComboBox && ((laComboBox)c).Cell.FNo == f_.GetActiveFldNo()));
        }

        // Sends a key to the editor of the active cell, as typing does.
        private static void Key(FormMDIBase f_, Keys key_)
        {
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Editor(f_), new object[] { new KeyEventArgs(key_) });
            Application.DoEvents();
        }

        // Types (or chooses) text_ in field fNo_ and presses Enter.
        private static void Enter(FormMDIBase f_, string fNo_, string text_)
        {
            f_.MoveFieldNo(fNo_);
            Editor(f_).Text = text_;
            Key(f_, Keys.Return);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c_)
        {
            return c_.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        private static bool Shown(Main w_, string key_)
        {
            return w_.Toolbars.Tools.Exists(key_) && w_.Toolbars.Tools[key_].SharedProps.Visible;
        }

        // Job: the program starts to its main window (toolbars, form tree, no data yet) when the start page is cancelled.
        [Fact]
        public void StartsToMainWindow()
        {
            Answer<FormOpening>(f => f.Close());
            Main w = new Main();
            w.Show();
            Application.DoEvents();
            Assert.True(w.Visible);
            Assert.True(w.TreeTyohyo.Visible);
            Assert.True(w.Toolbars.Toolbars["MainMenu"].Visible);
            Assert.False(w.Data.IsDataAlive);
            Assert.EndsWith(" 所得税 平成26年度版", w.Text);
            Close(w);
        }

        // Job: 新規作成 (on the start page) opens 基本情報 with its defaults and fills the form tree.
        [Fact]
        public void NewDataOpensKihonWithDefaults()
        {
            Main w = Start();
            Assert.True(w.Data.IsDataAlive);
            Assert.Equal("KKIHON_KIHON", w.ActiveMdiChild.Name);
            Assert.True(w.TreeTyohyo.Nodes["基本情報"].Nodes.Exists("KKIHON_KIHON"));
            Assert.True(w.TreeTyohyo.Nodes["申告書"].Nodes.Exists("KOA021_SINKOKU"));
            Assert.Equal("確定", w.Data["KKIHON_T_1_21_1"].S);
            Assert.Equal("住所地で申告", w.Data["KKIHON_T_1_2_2"].S);
            Assert.Equal("27", w.Data["X_TEISYUTSUDAYyy"].S);
            Assert.Equal("所得税及び復興特別所得税", w.Data["KZTMP1_T_1_1_29"].S);
            Assert.Equal("申告の種類：一般B", w.Toolbars.Tools["申告の種類"].SharedProps.Caption);
            Close(w);
        }

        // Job: the return kind and 青白区分 chosen on 基本情報 from the shipped lists change the forms offered.
        [Fact]
        public void ReturnKindAndAoSiroChangeForms()
        {
            Main w = Start();
            FormMDIBase kihon = (FormMDIBase)w.ActiveMdiChild;
            Assert.True(Shown(w, "KOA021_SINKOKU"));
            Assert.False(Shown(w, "KOA022_SINKOKU"));
            kihon.MoveFieldNo("X_KKIHON_T_1_22_1");
            Assert.Equal(new object[] { "一般A", "一般B", "分離", "損失", "損失震災" }, ((laComboBox)Editor(kihon)).Items.Cast<object>());
            Enter(kihon, "X_KKIHON_T_1_22_1", "分離");
            Assert.Equal("2", w.Data["X_KKIHON_T_1_22_1"].S);
            Assert.False(Shown(w, "KOA021_SINKOKU"));
            Assert.True(Shown(w, "KOA022_SINKOKU") && Shown(w, "KOA026_SINKOKU") && Shown(w, "KOA080_SINKOKU"));
            Enter(kihon, "X_KKIHON_T_1_22_1", "損失");
            Assert.True(Shown(w, "KOA023_SINKOKU") && Shown(w, "KOA028_SINKOKU"));
            Assert.False(Shown(w, "KOA022_SINKOKU") || Shown(w, "KOA128_SINKOKU"));
            Enter(kihon, "X_KKIHON_T_1_22_1", "一般A");
            Assert.True(Shown(w, "KOA011_SINKOKU"));
            Assert.False(Shown(w, "KOA025_SINKOKU"));

            Assert.True(w.TreeTyohyo.Nodes.Exists("青色決算書"));
            Enter(kihon, "X_KKIHON_T_1_23_1", "白色");
            Assert.False(w.TreeTyohyo.Nodes.Exists("青色決算書"));
            Assert.True(w.TreeTyohyo.Nodes["収支内訳書"].Nodes.Exists("KOA110_SYUSHI"));
            Assert.Equal("青色･白色区分：白色", w.Toolbars.Tools["青白区分"].SharedProps.Caption);
            Close(w);
        }

        // Job: the taxpayer's name and birth date entered on 基本情報 reach the return's name (KKIHON_T_2_1_1) and 基礎控除区分.
        [Fact]
        public void KihonNameAndBirthDateReachReturn()
        {
            Main w = Start();
            FormMDIBase kihon = (FormMDIBase)w.ActiveMdiChild;
            Enter(kihon, "X_NOZEISHANM", "山田太郎");
            Enter(kihon, "X_BIRTHDAYera", "昭和");
            Enter(kihon, "X_BIRTHDAYyy", "50");
            Enter(kihon, "X_BIRTHDAYmm", "1");
            Enter(kihon, "X_BIRTHDAYdd", "1");
            Assert.Equal("山田太郎", w.Data["KKIHON_T_2_1_1"].S);
            Assert.Equal("2", w.Data["KKIHON_T_2_7_1"].S);
            Close(w);
        }

        // Job: values entered on the forms are calculated (申告書B: 所得 5,000,000, 所得控除 1,234,567, 源泉 300,000).
        [Fact]
        public void EnteredValuesAreCalculated()
        {
            Main w = Start();
            Enter(Show(w, "KOA021_SINKOKU"), "KOA021_T_2_7_14", "5,000,000");
            Enter(Show(w, "KOA024_SINKOKU"), "KOA024_T_10_1_16", "1234567");
            Enter(Show(w, "KOA025_SINKOKU"), "KOA025_T_1_4_1", "300000");
            Assert.Equal(325500M, w.Data["KOA025_T_6_1_2"].C);
            Assert.Equal(32300M, w.Data["KOA025_T_6_1_14"].C);
            Close(w);
        }

        // A new folder holding the data of the program as yamada.dat.
        private static string SavedData(Main w_)
        {
            string dir = Path.Combine(Path.GetTempPath(), "program" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            w_.Data.Save(Path.Combine(dir, "yamada.dat"));
            return dir;
        }

        // Job: 上書き saves the values entered and 開く reads them back.
        [Fact]
        public void SaveAndReopen()
        {
            Main w = Start();
            string dir = SavedData(w);
            FormMDIBase kihon = (FormMDIBase)w.ActiveMdiChild;
            Enter(kihon, "KKIHON_T_1_4_1", "山田");
            Enter(kihon, "X_KKIHON_T_1_22_1", "分離");
            Click(w, "上書き");
            Assert.False(w.Data.Modified);
            Click(w, "閉じる");
            Assert.False(w.Data.IsDataAlive);

            Answer<FormOpen>(o =>
            {
                o.Folder = dir;
                o.DataList.Grid.CurrentCell = o.DataList.Grid.Rows[0].Cells[UserControlDataList.COLUMN_FILENAME];
                o.OKButton.PerformClick();
            });
            Click(w, "開く");
            Assert.Equal("山田", w.Data["KKIHON_T_1_4_1"].S);
            Assert.Equal("2", w.Data["X_KKIHON_T_1_22_1"].S);
            Assert.True(Shown(w, "KOA022_SINKOKU"));
            Assert.Equal("KKIHON_KIHON", w.ActiveMdiChild.Name);
            Close(w);
            Directory.Delete(dir, true);
        }

        // Job: the 開く dialog's 印刷 prints its file list (DATLST) through the print preview.
        [Fact]
        public void OpenDialogPrintsFileList()
        {
            Main w = Start();
            string dir = SavedData(w);
            string shown = null;
            Answer<FormOpen>(o =>
            {
                o.Folder = dir;
                Answer<Hand.Fendevio.Shotoku26.PrintPreviewDialog>(p => { shown = p.Text + " " + p.Pages.Length; p.Close(); });
                Descendants(o).OfType<Button>().First(b => b.Text == "印刷").PerformClick();
                o.Close();
            });
            Click(w, "開く");
            Assert.Equal("印刷プレビュー - データ一覧 1", shown);
            Close(w);
            Directory.Delete(dir, true);
        }

        // Job: 申告書印刷 offers the sheets of the 申告書 forms that the tree shows: on a 一般B return no 申告書A sheet.
        [Fact]
        public void ShinkokuPrintListsSheetsOfReturnKind()
        {
            Main w = Start();
            string[] sheets = null;
            Answer<PrintOCRDialog>(d => { sheets = d.listSheets.Items.Cast<object>().Select(o => o.ToString().Split(' ')[0]).ToArray(); d.Close(); });
            Click(w, "申告書印刷");
            Assert.Equal(new[] { "KOA021", "KOA024", "KOA025", "KOP021", "KOP022" }, sheets);
            Close(w);
        }

        // Job: row editing in the fixed-row tables (TEA060; KOB073 shows KOB072's rows): insert, delete, move, copy, paste.
        [Theory]
        [InlineData("TEA060_DENSHI", "TEA060_T_3_1_{0}")]
        [InlineData("KOB073_KEISAN", "KOB072_T_2_1_{0}")]
        public void RowEditInFixedRows(string key_, string field_)
        {
            Main w = Start();
            FormMDIBase f = Show(w, key_);
            Func<int, string> cell = row => w.Data[string.Format(field_, row)].S;
            w.Data[string.Format(field_, 1)].SC = "A";
            w.Data[string.Format(field_, 2)].SC = "B";
            f.MoveFieldNo(string.Format(field_, 1));
            Click(w, "行の挿入");
            Assert.Equal(new[] { "", "A", "B" }, new[] { cell(1), cell(2), cell(3) });
            Click(w, "行の削除");
            Assert.Equal(new[] { "A", "B", "" }, new[] { cell(1), cell(2), cell(3) });
            Click(w, "下へ移動");
            Assert.Equal(new[] { "B", "A" }, new[] { cell(1), cell(2) });
            Assert.Equal(string.Format(field_, 2), f.GetActiveFldNo());
            Click(w, "行のコピー");
            f.MoveFieldNo(string.Format(field_, 3));
            Click(w, "行の貼付け");
            Assert.Equal("A", cell(3));
            f.MoveFieldNo(string.Format(field_, 2));
            Click(w, "上へ移動");
            Assert.Equal(new[] { "A", "B", "A" }, new[] { cell(1), cell(2), cell(3) });
            Assert.Equal(string.Format(field_, 1), f.GetActiveFldNo());
            Close(w);
            // a form without fixed rows has no row to move to: the field stays
            Assert.Equal("KOA011_T_1_1_1", ShotokuUtility.GetMoveFieldNo("KOA011", "KOA011_T_1_1_1", true));
        }

        // Job: row editing in 国外財産調書: the detail grids, and moving the user-defined その他財産 kinds (rows 7-9).
        [Fact]
        public void RowEditInHSZ900()
        {
            Main w = Start();
            Table_HSZ900 f = (Table_HSZ900)Show(w, "HSZ900_SONOTA");
            System.Data.DataTable land = w.Data.T.Tables["HSZ9001"];
            land.Select("", "VIEWIDX")[0]["C2"] = "土地A";
            f.MoveFieldNo("HSZ900_D_1_C2");
            Click(w, "行の挿入");
            Assert.Equal(new object[] { "", "土地A" }, land.Select("", "VIEWIDX").Take(2).Select(r => r["C2"]));

            w.Data["HSZ900_T_1_2_7"].SC = "美術品";
            w.Data["HSZ900_T_1_2_8"].SC = "骨とう";
            f.MoveFieldNo("HSZ900_T_1_2_7");
            Click(w, "下へ移動");
            Assert.Equal("骨とう", w.Data["HSZ900_T_1_2_7"].S);
            Assert.Equal("美術品", w.Data["HSZ900_T_1_2_8"].S);
            Assert.Equal("HSZ900_T_1_2_8", f.GetActiveFldNo());
            Close(w);
        }

        // Job: an amount (価額) entered on 国外財産調書's 預貯金 tab reaches the tab's total and the report's total.
        [Fact]
        public void HSZ900DepositReachesTotal()
        {
            Main w = Start();
            Table_HSZ900 f = (Table_HSZ900)Show(w, "HSZ900_SONOTA");
            f.tabControl1.SelectedIndex = 4;
            Enter(f, "HSZ900_D_5_C8", "3,000,000");
            Assert.Equal(3000000M, w.Data["HSZ900_T_1_1_5"].C);
            Assert.Equal(3000000M, w.Data["HSZ900_T_1_3_11"].C);
            Close(w);
        }

        // Job: 国外財産調書's 価額 cells and totals hold 15,000,000 whole, and the その他財産 種類 cell its longest kind beside the drop-down button, inside their grids.
        [Fact]
        public void HSZ900CellsHoldTheirValues()
        {
            Main w = Start();
            FormMDIBase f = Show(w, "HSZ900_SONOTA");
            foreach (RowList r in Descendants(f).OfType<RowList>()) {
                foreach (Cell c in r.MeisaiCells.Where(c => c.FNo.EndsWith("_C8")).Concat(r.FooterCells))
                    Assert.True(c.Bounds.Width >= TextRenderer.MeasureText("15,000,000", r.Font).Width && c.Bounds.Right <= r.Width, c.FNo);
                Cell kind = r.MeisaiCells.FirstOrDefault(c => c.FNo == "HSZ900_D_12_C1");
                if (kind == null) continue;
                string[,] list = w.Data[kind.FNo].L[r.DataRows[0]];
                for (int i = 0; i < list.GetLength(0); i++)
                    Assert.True(kind.Bounds.Width >= TextRenderer.MeasureText(list[i, 0], r.Font).Width + SystemInformation.VerticalScrollBarWidth, list[i, 0]);
            }
            Close(w);
        }

        // Job: 項目の編集 on a drop-down (税目 of 税理士法第33条の2第1項の添付書面) adds an item to its list, which the drop-down then offers.
        [Fact]
        public void ListEditAddsItem()
        {
            Main w = Start();
            FormMDIBase f = Show(w, "KZTMP1_KIHON");
            f.MoveFieldNo("KZTMP1_T_1_1_29");
            Assert.True(w.Toolbars.Tools["項目の編集"].SharedProps.Enabled);
            Answer<FormListEdit>(d =>
            {
                d.Grid.Rows.Add("住\u3000\u3000民", "");
                d.OKButton.PerformClick();
            });
            Click(w, "項目の編集");
            Assert.Contains("住\u3000\u3000民", ((laComboBox)Editor(f)).Items.Cast<string>());
            Close(w);
        }

        // Job: レイアウトの初期化 keeps the program's menus (the form popups; the tools it hides stay hidden);
        // the tools show the open form's state (基本情報: no row or page tools) and its window buttons stay in the menu bar.
        [Fact]
        public void LayoutResetKeepsProgramMenus()
        {
            Main w = Start();
            int menuItems = w.MainMenuStrip.Items.Count;
            Click(w, "レイアウトの初期化");
            Assert.True(new[] { "基本情報", "申告書", "計算書・明細書", "電子申告", "その他帳票" }.All(k => Shown(w, k) && w.Toolbars.Toolbars["MainMenu"].Tools.Exists(k)));
            Assert.False(Shown(w, "予定申告データ作成") || Shown(w, "データ繰越"));
            Assert.True(Shown(w, "KOA021_SINKOKU"));
            Assert.False(w.Toolbars.Tools["行の挿入"].SharedProps.Enabled || w.Toolbars.Tools["次のページ"].SharedProps.Enabled);
            Assert.Equal(menuItems, w.MainMenuStrip.Items.Count);
            Close(w);
        }

        // Job: the first start after a version change from an old edition upgrades the 税目 list.
        [Fact]
        public void ZeimokuListUpgradedOnFirstStartOfNewVersion()
        {
            ConfigManager config = ConfigManager.GetInstance();
            config.Setting.Ban = "24";
            config.Setting.ListVersion = "1.0";
            config.Save();
            string listFile = ListManager.FilePath;
            ListManager.Load();
            ListManager.SetList(new DataManager(), "ZEIMOKU_LIST", "", new[,] { { "", "" }, { "法\u3000\u3000人", "" }, { "所\u3000\u3000得", "" }, { "相\u3000\u3000続", "" } });
            ListManager.Save();

            Answer<FormOpening>(f => f.Close());
            Main w = new Main();
            w.Show();
            Application.DoEvents();
            string[,] list = ListManager.GetList(w.Data, "ZEIMOKU_LIST", "");
            Assert.Equal(new[] { "", "", "所得税及び復興特別所得", "消\u3000\u3000費" }, Enumerable.Range(0, list.GetLength(0)).Select(i => list[i, 0]));
            Assert.Equal("1.2", config.Setting.ListVersion);
            Close(w);
            File.Delete(listFile);
        }

        // Job: Tab moves across 申告書A 第二表's two tab controls (寡婦・勤労 → 雑損, 寄附金 → the next field) and Shift+Tab back.
        [Fact]
        public void TabOrderAcrossKOA012Tabs()
        {
            Main w = Start();
            Table_KOA012 f = (Table_KOA012)Show(w, "KOA012_SINKOKU");
            f.tabControl1.SelectedIndex = 5;
            f.MoveFieldNo("KOA024_T_9_1_2");
            Key(f, Keys.Tab);
            Assert.Equal("KOA024_T_1_1_1", f.GetActiveFldNo());
            Assert.Equal(0, f.tabControl2.SelectedIndex);
            Key(f, Keys.Shift | Keys.Tab);
            Assert.Equal("KOA024_T_9_1_2", f.GetActiveFldNo());
            Assert.Equal(5, f.tabControl1.SelectedIndex);
            f.tabControl2.SelectedIndex = 2;
            f.MoveFieldNo("KOA024_T_7_8_9");
            Key(f, Keys.Return);
            Assert.Equal("KOA024_T_10_1_3", f.GetActiveFldNo());
            Close(w);
        }

        // Job: Enter on 申告書A 第二表 goes from the left block's last field to the selected page (社保), from field to field over the page's empty cells (T_3_1_1 → T_3_4_3), then to the next page.
        [Fact]
        public void EnterOnKOA012ReachesNextField()
        {
            Main w = Start();
            Table_KOA012 f = (Table_KOA012)Show(w, "KOA012_SINKOKU");
            f.MoveFieldNo("KOA012_T_1_1_18");
            Key(f, Keys.Return);
            Assert.Equal("KOA024_T_3_1_1", f.GetActiveFldNo());
            Key(f, Keys.Return);
            Assert.Equal("KOA024_T_3_4_3", f.GetActiveFldNo());
            Key(f, Keys.Return);
            Assert.Equal("KOA024_T_4_1_1", f.GetActiveFldNo());
            Close(w);
        }
    }
}
