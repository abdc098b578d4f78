/*
 * Main window of the income-tax program. The constructor ties the shared data manager to
 * calculation, list and conversion callbacks and fixes its product and edition. The Load handler
 * migrates settings from older editions and builds the toolbar. It then reads the embedded menu
 * XML and XSD schema into the data manager's dataset, refreshes lists after a version change, and
 * looks up an optional import form type. DefaultValueSet and MenuKessanFix read the MainMenu table
 * that Load copies into that dataset, so they depend on Load having run. The menu overrides clear
 * and refill menu groups inside BeginUpdate/EndUpdate brackets.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    public partial class FormMain : Hand.Fendevio.Lambda.FormMainBase
    {
        /// <summary>
        /// Set in FormMain_Load only when TMSData.dll sits beside the executable. It stays null
        /// when the file is absent, the type is not found, or loading throws.
        /// </summary>
        private Type TypeFormTMSImport;

        private System.ComponentModel.IContainer components;
        private SchemaCheck.UCSchemaError ucSchemaError;
        private MessageButton messageButton1;
        private MessageButton messageButton2;
        private MessageButton messageButton3;
        private MessageButton messageButton4;
        private MessageButton messageButton5;
        private MessageButton messageButton6;
        private MessageButton messageButton7;
        private MessageButton messageButton8;
        private MessageButton messageButton9;
        private MessageButton messageButton10;
        private MessageButton messageButton11;
        private MessageSetting messageSetting1;
        private MessageSetting messageSetting2;
        private MessageSetting messageSetting3;
        private MessageSetting messageSetting4;
        private MessageSetting messageSetting5;
        private MessageSetting messageSetting6;
        private MessageSetting messageSetting7;
        private MessageSetting messageSetting8;
        private MessageSetting messageSetting9;
        private MessageSetting messageSetting10;
        private MessageSetting messageSetting11;
        private MessageSetting messageSetting12;
        private MessageSetting messageSetting13;
        private MessageSetting messageSetting14;
        private MessageSetting messageSetting15;
        private MessageSetting messageSetting16;

        #region プロパティ

        private SchemaCheck.SchemaClass _schemaClass = null;

        public Hand.Fendevio.SchemaCheck.SchemaClass SchemaCheckClass
        {
            get { return this._schemaClass; }
            set { this._schemaClass = value; }
        }

        private SchemaCheck.SchemaIkkatsuCheck _schemaIkkatsu = null;

        #endregion

        #region フォームの作成と破棄

        /// <summary>
        /// InitializeComponent must come first because the following lines use designer-created
        /// members such as Toolbars and messageManagerKobetu.
        /// </summary>
        public FormMain()
            : base()
        {
            InitializeComponent();
            this.Text = "魔法陣 所得税 平成26年度版";
            this.Toolbars.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // The global product type and the data manager's product, edition, version and Ban are
            // set here, before Load. Later code reads them, for example the help file name and the
            // list version check.
            LambdaMainProperty.ProductType = ProductType.所得税;
            _dataManager.Product = ProductType.所得税;
            _dataManager.Edition = Program.CHRISTIAN_ERA;
            _dataManager.Version = FormVersionInfo.ProgramVersion;
            _dataManager.Ban = Program.NENDO;

            // The data manager does not compute anything itself; it calls back through these
            // delegates into CalculateMain for list names, electronic-filing lists, deletion
            // follow-up and full or partial calculation. ConvertMain.Open runs after a file is
            // loaded.
            _dataManager.getListNameProc = new DataManager.GetListNameProc(CalculateMain.GetListName);
            _dataManager.getDenshiListProc = new DataManager.GetDenshiListProc(CalculateMain.GetDenshiList);
            _dataManager.getDenshiListViewProc = new DataManager.GetDenshiListViewProc(CalculateMain.GetDenshiListView);
            _dataManager.notDeleteListItems = new DataManager.NotDeleteListItems(this.NotDeleteListItems);
            _dataManager.listDeleteClickAfter = new DataManager.ListDeleteClickAfter(CalculateMain.ListDeleteClickAfter);
            _dataManager.calculateAllExecute = new DataManager.CalculateAllExecute(CalculateMain.AllExecute);
            _dataManager.calculatePartExecute = new DataManager.CalculatePartExecute(CalculateMain.ZeirishiCalcExecute);
            _dataManager.afterLoadProc = new DataManager.AfterLoadProc(ConvertMain.Open);
            _dataManager.OldTSetVersionUpType = OldTSetVersionUpType.Shotoku;

            // One LambdaStorage instance is used for saving here, and OpeningPageShow assigns the
            // same object as StorageForLoad, so saving and loading share it.
            this.lambdaStorage = new LambdaStorage();
            _dataManager.StorageForSave = this.lambdaStorage;
            _dataManager.MessageManKobetu = this.messageManagerKobetu;

            FormOpen.DataColumnInitialize(this.UCDataListRecentOpen, false);
        }
        #endregion

        #region フォームイベント

        // フォームロード
        private void FormMain_Load(object sender, EventArgs e)
        {
            // When the start check failed, the whole load is skipped: no toolbar setup, menu data,
            // schema or list refresh takes place.
            if (!_isStartCheckOK)
            {
                return;
            }

            // If Ban is not numeric, intSetBan stays 0, which makes both later range checks (0 < n
            // < 24 and 0 < n < 25) false, so none of the old-edition migrations run.
            int intSetBan = 0;
            int.TryParse(this.configManager.Setting.Ban, out intSetBan);
            // Migration runs only when the stored edition differs from this program's edition.
            if (this.configManager.Setting.Ban != Program.NENDO)
            {
                configManager.Setting.OldConfigFix();

                // Only settings from editions numbered 1 to 23 get the NameKana grid fix. For
                // example, a stored Ban of "23" gives 23 and the block runs, while "" gives 0 and
                // it is skipped.
                if (0 < intSetBan && intSetBan < 24)
                {
                    Hand.Fendevio.Lambda.UserControlDataList.GridSettingFileFix("NameKana", "HojinName");

                    // 列の設定画面で、氏名フリガナを表示とする。
                    ColumnSettingForSave columnSetting = new ColumnSettingForSave();
                    columnSetting.FileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, UserControlDataList.COLUMNSETTING_FILENAME);
                    // Load receives the object by ref and may replace it with the contents of the
                    // column-setting file named just above.
                    columnSetting.Load<ColumnSettingForSave>(ref columnSetting);
                    // Only the first item keyed NameKana is made visible; the loop stops there,
                    // and the whole list is saved back afterwards.
                    foreach (ColumnSettingForSaveItem item in columnSetting.Items)
                    {
                        if (item.Key == "NameKana")
                        {
                            item.Visible = true;
                            break;
                        }
                    }
                    columnSetting.Save<ColumnSettingForSave>();
                }
            }
            // These are written after the migration check, which compared the older stored
            // Setting.Ban, so that check sees the previous edition.
            configManager.ProductType = ProductType.所得税;
            configManager.Ban = Program.NENDO;

            // The calculation manager shares the same data manager the constructor configured.
            this.InstanceOfCalcManager = new CalculateMain(_dataManager);

            // Both controls suspend redrawing during setup; the finally block resumes it even if
            // ToolBarInitialize throws.
            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                ToolBarInitialize();
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The menu definition comes from an embedded resource, not from a file on disk.
            System.IO.Stream stream = assembly.GetManifestResourceStream("Hand.Fendevio.Shotoku26.MenuData.xml");
            using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("UTF-8")))
            {
                mainMenuDataSet.ReadXml(reader);
            }
            // The XSD defines the tables of the data manager's dataset; DBChangeEventEntry is
            // called only after the schema exists.
            stream = assembly.GetManifestResourceStream("Hand.Fendevio.Shotoku26.Shotoku2014.xsd");
            using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("UTF-8")))
            {
                _dataManager.T.ReadXmlSchema(reader);
            }
            _dataManager.DBChangeEventEntry();
            // メニューをtファイルに格納
            _dataManager.T.Tables.Add(mainMenuDataSet.Tables["MainMenu"].Copy());

            // The help PDF name is "Shotoku" followed by the data manager's Ban and ".pdf".
            ShowHelp.pdfName = "Shotoku" + _dataManager.Ban + ".pdf";

            // バージョンアップしたときはリストの更新を行う
            if (this.configManager.Setting.ListVersion != _dataManager.Version)
            {
                try
                {
                    // 消費税項目はリストに無いため消えている
                    if (0 < intSetBan && intSetBan < 25)
                    {
                        string[,] kazeiArry = null;
                        // If the list does not exist, kazeiArry stays null and only UpdateListInfo
                        // runs.
                        if (ListManager.isExistList("ZEIMOKU_LIST", String.Empty))
                        {
                            kazeiArry = ListManager.GetList(this._dataManager, "ZEIMOKU_LIST", String.Empty);
                        }

                        ListManager.UpdateListInfo();

                        if (kazeiArry != null)
                        {
                            List<string> zeimokus = new List<string>();
                            for (int i = 0; i < kazeiArry.GetLength(0); i++)
                            {
                                // Only column 0 of each row is used. The two excluded names and
                                // blank entries are dropped; every other name keeps its order.
                                switch (kazeiArry[i, 0])
                                {
                                    case "法\u3000\u3000人":
                                    case "相\u3000\u3000続":
                                        break;
                                    default:
                                        if (kazeiArry[i, 0] != "")
                                        {
                                            zeimokus.Add(kazeiArry[i, 0]);
                                        }
                                        break;
                                }
                            }
                            if (zeimokus.Contains("所\u3000\u3000得"))
                            {
                                zeimokus.Insert(zeimokus.IndexOf("所\u3000\u3000得"), "所得税及び復興特別所得");
                                zeimokus.Remove("所\u3000\u3000得");
                            }
                            else
                            {
                                zeimokus.Add("所得税及び復興特別所得");
                            }

                            // The consumption-tax entry is added if missing, which restores an
                            // item the list update may have lost.
                            if (!zeimokus.Contains("消\u3000\u3000費"))
                            {
                                zeimokus.Add("消\u3000\u3000費");
                            }

                            // The rebuilt array has two blank leading rows and a blank second
                            // column. For example, 3 names give a 5×2 array with names in rows 2
                            // to 4.
                            kazeiArry = new string[zeimokus.Count + 2, 2];
                            kazeiArry[0, 0] = "";
                            kazeiArry[0, 1] = "";
                            kazeiArry[1, 0] = "";
                            kazeiArry[1, 1] = "";

                            for (int i = 0; i < zeimokus.Count; i++)
                            {
                                kazeiArry[i + 2, 0] = zeimokus[i];
                                kazeiArry[i + 2, 1] = "";
                            }

                            ListManager.SetList(_dataManager, "ZEIMOKU_LIST", String.Empty, kazeiArry);
                        }
                    }
                    else
                    {
                        ListManager.UpdateListInfo();
                    }
                }
                catch
                {
                }
                finally
                {
                    this.configManager.Setting.ListVersion = _dataManager.Version;
                }
            }

            try
            {
                // The optional assembly is loaded by path, and the type is looked up by full name.
                // Assembly.GetType returns null when the name is not found, so a missing type also
                // leaves the field null.
                string tmsDataPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TMSData.dll");
                if (System.IO.File.Exists(tmsDataPath))
                {
                    System.Reflection.Assembly tmsDataAssembly = System.Reflection.Assembly.LoadFile(tmsDataPath);
                    this.TypeFormTMSImport = tmsDataAssembly.GetType("Hand.Fendevio.TMSData.FormTMSImport");
                }
            }
            catch
            {
                this.TypeFormTMSImport = null;
            }
        }

        /// <summary>
        /// 既存の初期値設定にメニュー設定を加えたもの
        /// </summary>
        protected override void DefaultValueSet()
        {
            // The base defaults come first, then the menu defaults from the MainMenu table that
            // Load added. The accountant flag is set to "0" before
            // FormZeirishiMaster.DefaultZeirishiSet is called.
            base.DefaultValueSet();
            DefaultValueSetProc(_dataManager.T.Tables["MainMenu"], null);
            this.SetMenuList("SINKOKU", "申告書");

            _dataManager["X_ZEIRISHIKBN"].SS = "0";
            FormZeirishiMaster.DefaultZeirishiSet(_dataManager);
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The toolbars are made visible only once the form is shown.
            this.Toolbars.Visible = true;

            // スタート画面を開く設定の時はスタート画面を表示する
            if (configManager.Setting.IsStartPageShow)
            {
                OpeningPageShow();
            }
        }

        private void OpeningPageShow()
        {
            // The start page opens only when no file is open yet.
            if (!String.IsNullOrEmpty(_dataManager.FilePath))
            {
                return;
            }
            try
            {
                using (FormOpening fo = new FormOpening())
                {
                    _dataManager.StorageForLoad = this.lambdaStorage;
                    fo.DataManager = _dataManager;
                    fo.ShowDialog();

                    // A result of "New" is routed through the same handler as clicking the 新規作成
                    // tool. Any other non-empty name is opened as a file path, and an empty name
                    // does nothing. Exceptions from the dialog are ignored.
                    if (fo.FileName == "New")
                    {
                        this.ultraToolbarsManager1_ToolClick(this, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(this.Toolbars.Tools["新規作成"],
                            null));
                    }
                    else if (fo.FileName != "")
                    {
                        this.FileOpenProc(fo.FileName);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }


        #endregion

        #region ツールバー初期設定

        /// <summary>
        /// Compares each of five libraries' reported versions with the expected constant in Program
        /// and joins the names of mismatched ones with " , ". For example, mismatches in Lambda2
        /// and SchemaCheck give "Lambda2.dll , SchemaCheck.dll" after the trailing separator is
        /// trimmed. An empty result means every version matched, and an exception yields a failure
        /// message instead.
        /// </summary>
        protected override String DLLVersionCheck()
        {
            String retStr = "";

            try
            {
                if (Hand.Fendevio.Lambda2.VersionClass.GetVersion() != Program.LambdaDLLVERSION)
                {
                    retStr += "Lambda2.dll , ";
                }
                if (Hand.Fendevio.FendevioCommon2.VersionClass.GetVersion() != Program.COMMONDLLVERSION)
                {
                    retStr += "FendevioCommon2.dll , ";
                }
                if (FendevioShared26.VersionClass.GetVersion() != Program.SHAREDDLLVERSION)
                {
                    retStr += "FendevioShared26.dll , ";
                }
                if (Athena.DenshiMaster2.VersionClass.GetVersion() != Program.DENSHIDLLVERSION)
                {
                    retStr += "DenshiMaster2.dll , ";
                }
                if (Hand.Fendevio.SchemaCheck.VersionClass.GetVersion() != Program.SCHEMADLLVERSION)
                {
                    retStr += "SchemaCheck.dll , ";
                }

                if (retStr.EndsWith(" , "))
                {
                    retStr = retStr.Remove(retStr.Length - 3);
                }
            }
            catch (Exception)
            {
                retStr = "バージョンチェック失敗";
            }

            return retStr;
        }

        /// <summary>
        /// Sets the initial menus: it hides general tools, shows income-tax print and setup tools,
        /// and swaps the debug screen in debug mode. It relabels the data-conversion tool and adds
        /// the numbered menu popups. Only the carry-over variant "データ繰越B" is left visible.
        /// </summary>
        private void ToolBarInitialize()
        {
            // 所得税メニュー初期値
            this.MenuVisibleSet("予定申告データ作成", false);
            this.MenuVisibleSet("納付書伝送ファイル作成", false);
            this.MenuVisibleSet("データ変換", false);
            this.MenuVisibleSet("OCR印刷", false);
            this.MenuVisibleSet("あて名印刷", false);
            this.MenuVisibleSet("帳票名の編集", false);
            this.MenuVisibleSet("小計の設定", false);
            this.MenuVisibleSet("テキストファイルの読込・出力", false);
            this.MenuVisibleSet("処理選択", false);

            this.MenuVisibleSet("申告の種類", true);
            this.MenuVisibleSet("青白区分", true);
            this.MenuVisibleSet("翌年度準備", true);
            this.MenuVisibleSet("申告書印刷", true);
            this.MenuVisibleSet("青色決算書印刷", true);
            this.MenuVisibleSet("収支内訳書印刷", true);
            this.MenuVisibleSet("住宅借入金計算書印刷", true);
            this.MenuVisibleSet("国外財産調書合計表印刷", true);
            this.MenuVisibleSet("帳票メニューの設定", true);

            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo info = this.ultraToolTipManager1.GetUltraToolTip(this.ultraTreeTyohyoMenu);
            info.ToolTipTitle = "帳票メニュー";
            info.ToolTipText = "編集したい帳票名をクリックして下さい。\r\n" +
                "入力画面が開きます。\r\n\r\n" +
                "ここに表示されていない帳票を追加したい場合は\r\n" +
                "下の「メニュー設定」ボタン、\r\n" +
                "あるいはメニューの「帳票メニューの設定」\r\n" +
                "を押して下さい。";

            if (configManager.Setting.IsDebugMode)
            {
                this.MenuVisibleSet("デバッグ画面", false);
                this.MenuVisibleSet("所得税デバッグ画面", true);
            }

            ultraButtonMenuSet.Visible = true;

            base.MenuVisibleSet("データ繰越Old", false);
            base.MenuVisibleSet("データ繰越New", false);
            base.MenuVisibleSet("データ繰越B", true);
            base.MenuVisibleSet("データ繰越", false);
            // "データ変換" was hidden above; this later call wins, and the tool is repurposed with a
            // new caption and tooltip.
            this.MenuVisibleSet("データ変換", true);
            this.Toolbars.Tools["データ変換"].SharedProps.Caption = "準備入力データ読込(&D)";
            this.Toolbars.Tools["データ変換"].SharedProps.ToolTipText = "前年度版で作成した準備データを読込みます";
            this.MenuVisibleSet("翌年度準備処理", true);
            base.MenuVisibleSet("減価償却データ連動", true);
            this.Toolbars.Tools["減価償却データ連動"].SharedProps.Caption = "減価償却データ連動(&T)";
            this.Toolbars.Tools["印字設定"].SharedProps.Enabled = true;

            base.AddToolPopup(2, "基本情報", "(&1)基本情報", true);
            base.AddToolPopup(3, "申告書", "(&2)申告書", true);
            // Only one of the two statement popups is kept. When KessanCaption is "収支内訳書", the
            // "青色決算書" popup is removed, otherwise "収支内訳書" is removed. The kept one is then added
            // at position 4.
            base.RemoveToolPopup((KessanCaption == "収支内訳書") ? "青色決算書" : "収支内訳書");
            base.AddToolPopup(4, this.KessanCaption, "(&3)" + this.KessanCaption, true);
            base.AddToolPopup(5, "計算書・明細書", "(&4)計算書・明細書", true);
            base.AddToolPopup(9, "電子申告", "(&6)電子申告", true);
            base.AddToolPopup(10, "その他帳票", "(&7)その他帳票", true);

            // These editing commands start disabled.
            base.MenuEnableSetSub("上書き", false);
            base.MenuEnableSetSub("項目の編集", false);
            base.MenuEnableSetSub("切り取り", false);
            base.MenuEnableSetSub("コピー", false);
            base.MenuEnableSetSub("貼り付け", false);
        }

        /// <summary>
        /// 追加項目作成
        /// </summary>
        protected override void ToolBarVersionUp()
        {
            // The column-edit toolbar is created only if absent, so repeated calls do not
            // duplicate it.
            base.ToolBarVersionUp();

            base.MenuVisibleSet("列の編集", true);

            if (!this.Toolbars.Toolbars.Exists("Retu_Edit_ToolBar"))
            {
                this.Toolbars.Toolbars.AddToolbar("Retu_Edit_ToolBar");
                this.Toolbars.Toolbars["Retu_Edit_ToolBar"].Text = "列の編集ツールバー";

                this.Toolbars.Toolbars["Retu_Edit_ToolBar"].Tools.AddTool("列の挿入");
                this.Toolbars.Toolbars["Retu_Edit_ToolBar"].Tools.AddTool("列の削除");
                this.Toolbars.Toolbars["Retu_Edit_ToolBar"].Tools.AddTool("列のコピー");
                this.Toolbars.Toolbars["Retu_Edit_ToolBar"].Tools.AddTool("列の貼付け");
                this.Toolbars.Toolbars["Retu_Edit_ToolBar"].Tools.AddTool("左へ移動");
                this.Toolbars.Toolbars["Retu_Edit_ToolBar"].Tools.AddTool("右へ移動");

                // Toolbars docked below the row-edit toolbar move down one row to make room. For
                // example, with the row-edit toolbar on row 2, toolbars on rows 3 and 4 move to
                // rows 4 and 5, and the new toolbar takes row 3, column 0.
                int gyoEditRow = this.Toolbars.Toolbars["Gyo_Edit_ToolBar"].DockedRow;
                foreach (var tool in this.Toolbars.Toolbars)
                {
                    if (tool.DockedRow > gyoEditRow)
                    {
                        tool.DockedRow += 1;
                    }
                }
                this.Toolbars.Toolbars["Retu_Edit_ToolBar"].DockedRow = gyoEditRow + 1;
                this.Toolbars.Toolbars["Retu_Edit_ToolBar"].DockedColumn = 0;
            }

            this.contextMenuStrip1.Items["列の編集toolStripMenuItem"].Visible = true;

            // デバッグ画面
            if (ConfigManager.GetInstance().Setting.IsDebugMode)
            {
                // Existing debug tools are removed before being rebuilt. In each creation call,
                // the last name argument is the tool made by the previous call, chaining the
                // buttons in a fixed order.
                if (ultraToolbarsManager1.Tools.Exists("国外財産調書合計表(HSZ900)"))
                {
                    ultraToolbarsManager1.Tools.Remove(ultraToolbarsManager1.Tools["国外財産調書合計表(HSZ900)"]);
                }
                if (ultraToolbarsManager1.Tools.Exists("国外財産調書合計表_印刷結果(KODE10)"))
                {
                    ultraToolbarsManager1.Tools.Remove(ultraToolbarsManager1.Tools["国外財産調書合計表_印刷結果(KODE10)"]);
                }

                Lambda.UtilityToolbar.MakeNewToolButtonPrev(ultraToolbarsManager1, "住民税(KODE09)", "住民税(KODE09)", "", "所得税デバッグ画面", "E_tax用特殊番号(KODE91)", false);
                Lambda.UtilityToolbar.MakeNewToolButton(ultraToolbarsManager1, "所得税申告税額等比較表(KOF030)", "所得税申告税額等比較表(KOF030)", "", "所得税デバッグ画面", "E_tax用特殊番号(KODE91)", true);
                Lambda.UtilityToolbar.MakeNewToolButton(ultraToolbarsManager1, "国外財産調書合計表(HSZ900)", "国外財産調書合計表(HSZ900)", "", "所得税デバッグ画面", "所得税申告税額等比較表(KOF030)", true);
                Lambda.UtilityToolbar.MakeNewToolButton(ultraToolbarsManager1, "国外財産調書合計表_印刷結果(KODE10)", "国外財産調書合計表_印刷結果(KODE10)", "", "所得税デバッグ画面", "国外財産調書合計表(HSZ900)", false);
                Lambda.UtilityToolbar.MakeNewToolButton(ultraToolbarsManager1, "外国税額控除の計算書(KOB240)", "外国税額控除の計算書(KOB240)", "", "所得税デバッグ画面", "国外財産調書合計表_印刷結果(KODE10)", true);

            }

            // 減価償却データ連動
            if (ultraToolbarsManager1.Tools.Exists("減価償却データ連動"))
            {
                ultraToolbarsManager1.Tools.Remove(ultraToolbarsManager1.Tools["減価償却データ連動"]);
            }
            Lambda.UtilityToolbar.MakeNewToolButton(this.Toolbars,
                "減価償却データ連動", "減価償却データ連動(&T)", "減価償却データを連動します", "ファイル", "翌年度準備処理", false);

            // 納付額管理表
            if (this.ultraToolbarsManager1.Toolbars["MainMenu"].Tools.Exists("納付額管理表"))
            {
                this.RemoveToolPopup("納付額管理表");
            }

            // 国外財産調書合計表印刷
            if (!ultraToolbarsManager1.Tools.Exists("国外財産調書合計表印刷"))
            {
                Lambda.UtilityToolbar.MakeNewToolButton(ultraToolbarsManager1, "国外財産調書合計表印刷", "国外財産調書合計表印刷(&Z)", "国外財産調書合計表のOCR印刷をします", "印刷", "住宅借入金計算書印刷", false);
            }
        }
        #endregion

        #region メニュー再描画

        protected override void ReDraw(object sender_, EventArgs eventArgs_)
        {
            base.ReDraw(sender_, eventArgs_);
        }

        #endregion

        /// <summary>
        /// Clears all seven menu groups, including both statement groups whatever KessanCaption is.
        /// If one clear throws, the remaining clears in the try are skipped and the exception is
        /// ignored.
        /// </summary>
        protected override void MenuInitialize()
        {
            try
            {
                base.MenuClear("KIHON", "基本情報");
                base.MenuClear("SINKOKU", "申告書");
                base.MenuClear("KESSAN", "青色決算書");
                base.MenuClear("SYUSHI", "収支内訳書");
                base.MenuClear("KEISAN", "計算書・明細書");
                base.MenuClear("DENSHI", "電子申告");
                base.MenuClear("SONOTA", "その他帳票");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// After the base load, every group is cleared and refilled inside an update bracket. The
        /// statement group is chosen through KessanID and KessanCaption.
        /// </summary>
        protected override void LoadMenu()
        {
            base.LoadMenu();

            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                this.MenuInitialize();
                this.SetMenuList("KIHON", "基本情報");
                this.SetMenuList("SINKOKU", "申告書");
                this.SetMenuList(KessanID, this.KessanCaption);
                this.SetMenuList("KEISAN", "計算書・明細書");
                this.SetMenuList("DENSHI", "電子申告");
                this.SetMenuList("SONOTA", "その他帳票");
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }
        }

        /// <summary>
        /// Shows or hides a form both as a toolbar tool and as a tree node under ParentKey_. Either
        /// may be missing, so each is checked with IndexOf before indexing, and exceptions are
        /// ignored.
        /// </summary>
        private void SetMenuListSub(string ParentKey_, string TyohyoID_, bool _value)
        {
            try
            {
                if (this.Toolbars.Tools.IndexOf(TyohyoID_) >= 0)
                {
                    this.Toolbars.Tools[TyohyoID_].SharedProps.Visible = _value;
                }
                if (this.TreeTyohyo.Nodes.IndexOf(ParentKey_) >= 0 && this.TreeTyohyo.Nodes[ParentKey_].Nodes.IndexOf(TyohyoID_) >= 0)
                {
                    this.TreeTyohyo.Nodes[ParentKey_].Nodes[TyohyoID_].Visible = _value;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Each ID is expected in "ID_KUBUN" form, for example "ABC_KESSAN", which gives ID "ABC"
        /// and KUBUN "KESSAN". An ID with no underscore makes IDArry[1] throw. If the delete row is
        /// already hidden, the method returns at once and the add side is left unchanged.
        /// </summary>
        private void MenuKessanFix(string DeleteParentKey_, string DeleteID_,
                                 string AddParentKey_, string AddID_)
        {
            String[] IDArry = DeleteID_.Split('_');
            System.Data.DataRow[] iarow = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + IDArry[1] + "' AND ID = '" + IDArry[0] + "'");
            if (iarow.Length > 0)
            {
                if (!(Boolean)iarow[0]["VISIBLE"])
                {
                    return;
                }
                iarow[0]["VISIBLE"] = false;
                // Child menus follow the parent's new visibility, then the deleted group's menu
                // list is rebuilt from the table.
                MenuEditPanel.ChildMenuSet(_dataManager.T, IDArry[1], IDArry[0], false);
            }

            base.SetMenuList(IDArry[1], DeleteParentKey_);

            IDArry = AddID_.Split('_');
            iarow = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + IDArry[1] + "' AND ID = '" + IDArry[0] + "'");
            if (iarow.Length > 0)
            {
                iarow[0]["VISIBLE"] = true;
                MenuEditPanel.ChildMenuSet(_dataManager.T, IDArry[1], IDArry[0], true);
            }
            base.SetMenuList(IDArry[1], AddParentKey_);

            // The toolbar tool and tree node are toggled directly after the menu lists are
            // rebuilt.
            this.SetMenuListSub(DeleteParentKey_, DeleteID_, false);
            this.SetMenuListSub(AddParentKey_, AddID_, true);
        }
    }
}
