using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>
    /// The main window's shell (FormMainBase) through a small derived window that, like FormMain, forwards toolbar
    /// clicks to the base, opens a child per form key and reads a menu definition.
    /// </summary>
    public class ShellTests : IDisposable
    {
        private class MainWindow : FormMainBase
        {
            public MainWindow()
            {
                Toolbars.ToolClick += (s, e) => ultraToolbarsManager1_ToolClick(s, e);
                Load += (s, e) =>
                {
                    System.Data.DataTable menu = mainMenuDataSet.Tables["MainMenu"];
                    menu.Rows.Add("KKIHON", "KIHON", "基本情報", "", "", 1, 1, true, true, "");
                    menu.Rows.Add("KZKIHO", "KIHON", "税理士情報", "", "", 2, 1, true, true, "");
                    menu.Rows.Add("KOA210", "KIHON", "青色決算書", "", "", 3, 1, true, true, "");
                    menu.Rows.Add("KOA211", "KIHON", "一頁", "KOA210", "KIHON", 1, 2, true, true, "");
                    menu.Rows.Add("KOA212", "KIHON", "二頁", "KOA210", "KIHON", 2, 2, false, true, "");
                    _dataManager.T.Tables.Add(menu.Copy());
                    AddToolPopup(2, "基本情報", "(&1)基本情報", true);
                };
            }

            public DataManager Data { get { return _dataManager; } }

            public System.Collections.Generic.List<DBEditType> RowEdits = new System.Collections.Generic.List<DBEditType>();

            protected override void RowEdit(FormMDIBase mdi_, DBEditType type_)
            {
                RowEdits.Add(type_);
            }

            public bool Reset() { return UltraSettingReset(); }

            public void Click(string key) { ultraToolbarsManager1_ToolClick(this, new ToolClickEventArgs(Toolbars.Tools[key], null)); }

            public override void TyouhyouShow(string key_, string text_)
            {
                string[] id = key_.Split('_');
                MakeMdiChild(id[0], id[1], text_);
            }

            protected override void MakeMdiChild(string id_, string kubun_, string text_)
            {
                if (IsMdiChildExistence(id_ + "_" + kubun_)) {
                    ActivateMdi(id_ + "_" + kubun_);
                    return;
                }
                new FormMDIBase { Name = id_ + "_" + kubun_, Text = text_, MdiParent = this }.Show();
            }

            protected override void MenuInitialize()
            {
                MenuClear("KIHON", "基本情報");
            }

            protected override void LoadMenu()
            {
                base.LoadMenu();
                SetMenuList("KIHON", "基本情報");
            }

            protected override bool SchemaMapFileLoad()
            {
                return true;
            }

            public bool UpdateDecisionFails;

            protected override bool DownLoadHantei()
            {
                if (UpdateDecisionFails) throw new IOException("update list unreadable");
                return base.DownLoadHantei();
            }
        }

        private static readonly string[] SettingFiles = { "ToolbarSetting.xml", "DockSetting_Main.xml", ConfigManager.SETTING_FILENAME };

        private readonly string dataFile = Path.GetTempFileName();

        public ShellTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            foreach (string f in SettingFiles.Select(f => Path.Combine(Application.StartupPath, f)).Concat(new[] { dataFile })) {
                if (File.Exists(f)) File.Delete(f);
            }
        }

        private static MainWindow Open()
        {
            MainWindow w = new MainWindow();
            w.Show();
            Application.DoEvents();
            return w;
        }

        private static void Close(MainWindow w)
        {
            w.Data.Modified = false;
            w.Close();
            Application.DoEvents();
        }

        // Job: the main window opens with its toolbar, form-menu tree and status bar; new data fills the tree.
        [Fact]
        public void WindowOpensWithToolbarTreeAndStatusBar()
        {
            MainWindow w = Open();
            Assert.True(w.Toolbars.Toolbars["MainMenu"].Visible);
            Assert.True(w.Toolbars.Tools.Exists("上書き"));
            Assert.True(w.TreeTyohyo.Visible);
            Assert.False(w.Toolbars.Tools["上書き"].SharedProps.Enabled);

            w.Click("新規作成");
            Assert.True(w.Data.IsDataAlive);
            Assert.True(w.TreeTyohyo.Nodes["基本情報"].Nodes.Exists("KKIHON_KIHON"));
            Assert.True(((PopupMenuTool)w.Toolbars.Tools["基本情報"]).Tools.Exists("KZKIHO_KIHON"));
            Assert.Equal("新規データ", w.Controls.OfType<Infragistics.Win.UltraWinStatusBar.UltraStatusBar>().Single().Panels["StatusText"].Text);
            Close(w);
        }

        // Job: a tree click opens the form's child window once; a second click activates it.
        [Fact]
        public void TreeOpensChildOnceThenActivatesIt()
        {
            MainWindow w = Open();
            w.Click("新規作成");
            Action<string> click = key =>
            {
                TreeNode node = ((TreeView)w.TreeTyohyo).Nodes.Find(key, true).Single();
                typeof(TreeView).GetMethod("OnNodeMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(w.TreeTyohyo, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
                Application.DoEvents();
            };
            click("KKIHON_KIHON");
            click("KZKIHO_KIHON");
            click("KKIHON_KIHON");
            Assert.Equal(2, w.MdiChildren.Length);
            Assert.Equal("KKIHON_KIHON", w.ActiveMdiChild.Name);
            Close(w);
        }

        // Job: 上書き writes the open data to its file.
        [Fact]
        public void OverwriteSavesOpenDataToItsFile()
        {
            MainWindow w = Open();
            w.Click("新規作成");
            w.Data.Save(dataFile);
            w.Data["KKIHON_T_1_1_1"].SC = "山田";
            Assert.True(w.Toolbars.Tools["上書き"].SharedProps.Enabled);
            w.Click("上書き");
            Assert.False(w.Data.Modified);
            Close(w);

            DataManager reread = new DataManager();
            reread.Load(dataFile);
            Assert.Equal("山田", reread["KKIHON_T_1_1_1"].S);
            reread.CloseProcess();
        }

        // Answers the next message with result_; the function returned gives the ID of the message answered.
        private static Func<string> Answer(string result_)
        {
            string asked = null;
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                MessageBase box = Application.OpenForms.OfType<MessageBase>().FirstOrDefault();
                if (box != null) {
                    answer.Stop();
                    asked = box.ID;
                    box.Result = result_;
                    box.Close();
                }
            };
            answer.Start();
            return () => asked;
        }

        // Job: after the program was killed, the next start asks (M147) whether to open the auto-saved data; no deletes it.
        // A start that fails before that point stops with its reason and leaves the data for the next start.
        [Fact]
        public void RecoveryAsksAndNoDeletesAutoSavedData()
        {
            string recovery = new DataManager().RecoveryFilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(recovery));
            File.WriteAllText(recovery, "");
            // a start whose update decision fails ends there with the reason (M85): no recovery, no layout
            Func<string> failed = Answer("OK");
            MainWindow broken = new MainWindow { UpdateDecisionFails = true };
            broken.Show();
            Application.DoEvents();
            Assert.Equal("M85", failed());
            Assert.True(broken.IsDisposed);
            Assert.True(File.Exists(recovery));

            Func<string> asked = Answer("LambdaDiscard");
            MainWindow w = Open();
            Assert.Equal("M147", asked());
            Assert.False(File.Exists(recovery));
            Assert.False(w.Data.IsDataAlive);
            Close(w);
        }

        // Job: closing with unsaved data asks (M10); "cancel" keeps the window open.
        [Fact]
        public void CloseWithUnsavedDataAsksAndCancelKeepsWindow()
        {
            MainWindow w = Open();
            w.Click("新規作成");
            w.Data["KKIHON_T_1_1_1"].SC = "山田";
            Func<string> asked = Answer("LambdaCancel");
            w.Close();
            Application.DoEvents();
            Assert.Equal("M10(03)", asked());
            Assert.False(w.IsDisposed);
            Assert.True(w.Visible);
            Close(w);
        }

        // Job: settings and the toolbar layout survive a restart.
        [Fact]
        public void SettingsAndToolbarLayoutSurviveRestart()
        {
            MainWindow w = Open();
            ConfigManager.GetInstance().Setting.IsTooltipShow = false;
            w.Toolbars.Toolbars["標準"].Visible = false;
            w.Toolbars.Tools["開く"].SharedProps.Caption = "開く(&K)";
            Close(w);
            ConfigManager.GetInstance().Setting.IsTooltipShow = true;

            w = Open();
            Assert.False(ConfigManager.GetInstance().Setting.IsTooltipShow);
            Assert.False(w.Toolbars.Toolbars["標準"].Visible);
            Assert.Equal("開く(&K)", w.Toolbars.Tools["開く"].SharedProps.Caption);
            ConfigManager.GetInstance().Setting.IsTooltipShow = true;
            Close(w);
        }
    
        // Rule: a parent form row becomes a popup (tool and node keyed "ID_KUBUN") holding its visible children only;
        // the row tools send the DBEditType that FormMain's RowEdit gives that meaning (Delete = move up, Clear = insert).
        [Fact]
        public void MenuHierarchyAndRowToolTypes()
        {
            MainWindow w = Open();
            w.Click("新規作成");
            PopupMenuTool parent = (PopupMenuTool)w.Toolbars.Tools["KOA210_KIHON"];
            Assert.True(parent.Tools.Exists("KOA211_KIHON"));
            Assert.False(w.Toolbars.Tools.Exists("KOA212_KIHON"));
            Assert.True(w.TreeTyohyo.Nodes["基本情報"].Nodes["KOA210_KIHON"].Nodes.Exists("KOA211_KIHON"));

            foreach (string key in new[] { "上へ移動", "下へ移動", "行の挿入", "行の削除", "行のコピー", "行の貼付け" }) {
                w.Click(key);
            }
            Assert.Equal(new[] { DBEditType.Delete, DBEditType.Insert, DBEditType.Clear, DBEditType.InsertBegin, DBEditType.Copy, DBEditType.Paste }, w.RowEdits.ToArray());
            Close(w);
        }

        // Job: レイアウトの初期化 puts back the designer layout after the saved one was loaded, keeping the form menus.
        [Fact]
        public void LayoutResetRestoresDesignerLayout()
        {
            MainWindow w = Open();
            w.Toolbars.Toolbars["標準"].Visible = false;
            Close(w);

            w = Open();
            w.Click("新規作成");
            Assert.False(w.Toolbars.Toolbars["標準"].Visible);
            Assert.True(w.Reset());
            Assert.True(w.Toolbars.Toolbars["標準"].Visible);
            Assert.True(w.Toolbars.Tools.Exists("KKIHON_KIHON"));
            Close(w);
        }
    }
}
