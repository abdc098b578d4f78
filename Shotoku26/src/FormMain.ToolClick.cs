/*
 * Handles every toolbar click on the main MDI form by switching on the clicked tool's key string.
 * Each key either opens a modal dialog, runs a print or preview, edits the form menu, or shows
 * diagnostic or debug screens. Most branches read or change the shared _dataManager document, and
 * many act on whatever ActiveMdiChild is current. The base-class handler always runs before the
 * switch. A wait cursor is shown for the whole call and is reset in a finally block. Keys that
 * match no case do nothing beyond the base handler.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Management; // プロセッサのクロック数を確認するために必要
using Infragistics.Win.UltraWinToolbars;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Shotoku26
{
    public partial class FormMain : FormMainBase
    {
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // カーソルを砂時計にしておく
            Cursor = Cursors.WaitCursor;

            try {
                // イベントを基底クラスに転送
                base.ultraToolbarsManager1_ToolClick(sender, e);

                // Keys are the literal tool key strings, so renaming a tool in the toolbar
                // designer silently disables its case here.
                switch (e.Tool.Key) {

                    case "新規作成":
                        // Goes straight to the basic information screen. The open and
                        // preparation-input cases below reach the same screen only when their
                        // dialog procedure returns true.
                        ShowKihonJohoTable();
                        break;

                    case "開く":
                        // The open dialog and the property editor are nested in using blocks so
                        // that both are disposed when FormOpenShowProc returns, whatever it
                        // returns.
                        using (FormOpen f = new FormOpen()) {
                            using (DialogPropertyEdit pe = new DialogPropertyEdit()) {
                                if (FormOpenShowProc(f, "データを開く", "02", pe)) {
                                    ShowKihonJohoTable();
                                }
                            }
                        }
                        break;

                    case "バックアップ":
                        // Backup and restore share FormBackup and differ only in the boolean
                        // passed here (true for backup, false for restore). The search and log
                        // forms are attached before showing and are disposed together with it by
                        // the nested using blocks.
                        using (FormBackup f = new FormBackup(_dataManager, messageManagerLambda, true)) {
                            using (FormSearch sf = new FormSearch()) {
                                using (FormBackupLog blf = new FormBackupLog()) {
                                    f.SearchForm = sf;
                                    f.BackupLogForm = blf;
                                    FormBackUpShowProc(f, "バックアップ");
                                }
                            }
                        }
                        break;

                    case "リストア":
                        using (FormBackup f = new FormBackup(_dataManager, messageManagerLambda, false)) {
                            using (FormSearch sf = new FormSearch()) {
                                using (FormBackupLog blf = new FormBackupLog()) {
                                    f.SearchForm = sf;
                                    f.BackupLogForm = blf;
                                    FormBackUpShowProc(f, "リストア");
                                }
                            }
                        }
                        break;

                    case "削除":
                        using (FormDelete f = new FormDelete()) {
                            using (DialogPropertyEdit pe = new DialogPropertyEdit()) {
                                // Delete and status change use the same display procedure. Only
                                // the concrete dialog type passed in differs.
                                DeleteStatusFormShowProc(f, pe);
                            }
                        }
                        break;

                    case "ステータス変更":
                        using (FormStatusEdit f = new FormStatusEdit()) {
                            using (DialogPropertyEdit pe = new DialogPropertyEdit()) {
                                DeleteStatusFormShowProc(f, pe);
                            }
                        }
                        break;

                    case "税理士基本情報一括変更":
                        using (FormSearch f = new FormSearch()) {
                            // The column-setup handler is passed as a delegate so that the
                            // batch-change procedure can configure the search form's list columns.
                            ZeirishiIkkatuProc(f, formZeirishiIkkatu_DataListColumnSet);
                        }
                        break;

                    case "データ繰越B":
                        using (FormConvert f = new FormConvert(ConvertType.繰越)) {
                            using (DialogPropertyEdit pe = new DialogPropertyEdit()) {
                                // Carry-over, conversion and amended-return creation all go
                                // through FormKurikoshiShowProc. They differ only in the dialog,
                                // the ConvertMain operation, the title and the code string, and
                                // conversion and amended-return creation share the same code.
                                FormKurikoshiShowProc(f, ConvertMain.Kurikoshi, "データ繰越", "04-1", pe);
                            }
                        }
                        break;

                    case "データ変換":
                        using (FormConvert f = new FormConvert(ConvertType.変換)) {
                            using (DialogPropertyEdit pe = new DialogPropertyEdit()) {
                                FormKurikoshiShowProc(f, ConvertMain.Henkan, "準備入力データ読込", "04-3", pe);
                            }
                        }
                        break;

                    case "修正申告データ作成":
                        using (FormSyusei f = new FormSyusei()) {
                            using (DialogPropertyEdit pe = new DialogPropertyEdit()) {
                                FormKurikoshiShowProc(f, ConvertMain.Syusei, "修正申告データ作成", "04-3", pe);
                            }
                        }
                        break;

                    case "準備入力":
                        using (FormJunbiInput f = new FormJunbiInput()) {
                            using (DialogPropertyEdit pe = new DialogPropertyEdit()) {
                                // Unlike the plain open case, this passes an extra false argument.
                                // A true result again leads to the basic information screen.
                                if (FormOpenShowProc(f, "準備入力データを開く", "13", pe, false)) {
                                    ShowKihonJohoTable();
                                }
                            }
                        }
                        break;

                    case "準備データ作成":
                        using (FormJunbiSakusei f = new FormJunbiSakusei()) {
                            using (DialogPropertyEdit pe = new DialogPropertyEdit()) {
                                // Same procedure as carry-over, with the extra trailing false
                                // argument as in preparation input.
                                FormKurikoshiShowProc(f, ConvertMain.JunbiSakusei, "準備データ作成", "12", pe, false);
                            }
                        }
                        break;

                    case "白紙印刷":
                        // PrintShotoku.IsActived is a static flag shared by every print path in
                        // this method. If a print is already running, for example when a click
                        // arrives again while the first print is still pumping messages, this
                        // click is ignored.
                        if (PrintShotoku.IsActived){
                            break;
                        }
                        PrintShotoku.IsActived = true;
                        try {
                            // Calculation may change the Modified flag. Saving it here and
                            // restoring it after the calculation keeps a print-only recalculation
                            // from marking the document as changed.
                            bool wasModified = _dataManager.Modified;

                            CalcCommon.CalculateKIHONStart(_dataManager);

                            _dataManager.Modified = wasModified;

                            PrintShotoku pr = new PrintShotoku(_dataManager) { MainForm = this };
                            pr.Hakushi();
                        }
                        finally {
                            // Reset in finally so that an exception inside printing does not leave
                            // the flag set and block every later print.
                            PrintShotoku.IsActived = false;
                        }
                        break;

                    case "申告書印刷":
                    // All six print keys share one branch. The key itself is passed to OCR so the
                    // print class can pick the forms to output.
                    case "A3印刷":
                    case "A4印刷":
                    case "収支内訳書印刷":
                    case "住宅借入金計算書印刷":
                    case "国外財産調書合計表印刷":
                        if (PrintShotoku.IsActived){
                            break;
                        }
                        PrintShotoku.IsActived = true;
                        try {
                            bool wasModified = _dataManager.Modified;

                            CalcCommon.CalculateKIHONStart(_dataManager);

                            _dataManager.Modified = wasModified;

                            PrintShotoku pr = new PrintShotoku(_dataManager) { MainForm = this };
                            pr.OCR(e.Tool.Key);
                        }
                        finally {
                            PrintShotoku.IsActived = false;
                        }
                        break;

                    case "印刷プレビュー":
                        if (PrintShotoku.IsActived){
                            break;
                        }
                        PrintShotoku.IsActived = true;
                        try {
                            bool wasModified = _dataManager.Modified;

                            CalcCommon.CalculateKIHONStart(_dataManager);

                            _dataManager.Modified = wasModified;

                            PrintShotoku pr = new PrintShotoku(_dataManager);

                            // The option flag is looked up using the same print-settings tool key
                            // that the 印字設定 case below handles, together with the active child's
                            // name.
                            pr.IsOption2 = GetProcessSelectToolEnable("印字設定", this.ActiveMdiChild.Name);
                            pr.MainForm = this;

                            // Child form names are an ID followed by underscore-separated parts.
                            // Only the first part, the form ID, is used for preview.
                            string[] nameParts = ActiveMdiChild.Name.Split('_');

                            switch (nameParts[0]) {
                                // 国外財産調書合計表
                                case "KZTMP1":
                                case "KZTMP2":
                                case "KOC050":
                                case "KOC051":
                                case "KOC052":
                                    // For these IDs the active child's first control is cast to a
                                    // TabControl. When a tab other than the first is selected, its
                                    // index is appended to the ID. For example, "KOC050_KEISAN"
                                    // with tab 2 selected previews "KOC050_2", while tab 0
                                    // previews "KOC050".
                                    if (((TabControl)ActiveMdiChild.Controls[0]).SelectedIndex > 0)
                                    {
                                        nameParts[0] = string.Format("{0}_{1}", nameParts[0], ((TabControl)ActiveMdiChild.Controls[0]).SelectedIndex);
                                    }
                                    break;

                                default:
                                    break;
                            }

                            pr.Preview(nameParts[0], -1);
                        }
                        finally {
                            PrintShotoku.IsActived = false;
                        }
                        break;

                    case "帳票メニューの設定":
                        FormMDIBase fm = (FormMDIBase)ActiveMdiChild;
                        // The dialog edits the menu table of the document's DataSet T. Nothing in
                        // the document changes unless the dialog returns OK and the data is not
                        // read-only.
                        using (FormMenuEdit pfmenu = new FormMenuEdit(_dataManager.T)) {
                            pfmenu.IsReadOnly = _dataManager.IsReadOnly;
                            pfmenu.MessageMan = messageManagerKobetu; // メッセージマネージャセット
                            pfmenu.IsAoiro = IsAoiro;

                            if (pfmenu.ShowDialog() == DialogResult.OK) {
                                if (_dataManager.IsReadOnly == false) {
                                    try {
                                        #region 更新処理

                                        #region 「DEFAULT_VLUE」項目への制御文字列の設定処理

                                        // Runs before the table swap, while the current menu table
                                        // is still in T, so that it can be compared with the
                                        // edited one.
                                        DefaultValueSetProc(pfmenu.dataSet.Tables["MainMenu"], _dataManager.T.Tables["MainMenu"]);

                                        #endregion

                                        #region 帳票メニューの差し替え

                                        // The old table is kept after removal because it is used
                                        // again below to list deleted forms and to find whether
                                        // KOB060 was visible before the edit.
                                        DataTable old = _dataManager.T.Tables["MainMenu"];

                                        // The old table must be removed first, because a DataSet
                                        // rejects a second table with the same name. A copy is
                                        // added because a DataTable can belong to only one
                                        // DataSet, and the edited table still belongs to the
                                        // dialog's DataSet.
                                        _dataManager.T.Tables.Remove(old);
                                        _dataManager.T.Tables.Add(pfmenu.dataSet.Tables["MainMenu"].Copy());

                                        #endregion

                                        #region 変更になったメニューカテゴリのメニューを再構築

                                        if (pfmenu.IsKESSANChange) {
                                            // Only categories the dialog reports as changed are
                                            // re-sorted. DENSHI is the only one passed the extra
                                            // argument 2.
                                            MenuUtility.RebuildingMenuSort(_dataManager, mainMenuDataSet, "KESSAN");
                                        }
                                        if (pfmenu.IsSYUSHIChange) {
                                            MenuUtility.RebuildingMenuSort(_dataManager, mainMenuDataSet, "SYUSHI");
                                        }
                                        if (pfmenu.IsKEISANChange) {
                                            MenuUtility.RebuildingMenuSort(_dataManager, mainMenuDataSet, "KEISAN");
                                        }
                                        if (pfmenu.IsDENSHIChange) {
                                            MenuUtility.RebuildingMenuSort(_dataManager, mainMenuDataSet, "DENSHI", 2);
                                        }

                                        #endregion

                                        #region 削除になったメニューの画面を開いていたら閉じる

                                        var deletedFormKeys = new List<string>(); // 削除になったプログラムのキー文字列一覧

                                        // Fills deletedFormKeys by comparing the new menu with the
                                        // old table.
                                        MenuUtility.GetDeleteFormList(_dataManager, old, deletedFormKeys);

                                        // Every row now hidden has its child form closed. The key
                                        // is ID plus "_" plus KUBUN, so a hidden row with ID
                                        // "KOA050" and KUBUN "KEISAN" closes "KOA050_KEISAN".
                                        var hiddenRows = _dataManager.T.Tables["MainMenu"].Select("VISIBLE = false");

                                        foreach (var rw in hiddenRows) {
                                            ChildFormClose(rw["ID"].ToString() + "_" + rw["KUBUN"].ToString());
                                        }

                                        #endregion

                                        #region 青色関連（区分９０、消費税９０）の表示が変更されたときは既に開いている各画面を一旦閉じる

                                        // This check, like the ones that follow, looks only at the
                                        // current visibility and not at whether it changed.
                                        // Whenever either row is visible, the three listed screens
                                        // are closed so they reopen with the new menu state.
                                        var sel = _dataManager.T.Tables["MainMenu"].Select("(ID = 'KOC080' OR ID = 'KOA090') AND VISIBLE = true");
                                        if (sel.Length > 0) {
                                            ChildFormClose("KOC111_KEISAN"); // 一括調整
                                            ChildFormClose("KOC112_KEISAN"); // 引き継ぎ
                                            ChildFormClose("KOA070_KEISAN"); // 消費税申告書
                                        }

                                        #endregion

                                        #region 消費税関連（区分７０、消費税９０）の表示が変更されたときは既に開いている各画面を一旦閉じる

                                        sel = _dataManager.T.Tables["MainMenu"].Select("(ID = 'KOC110' OR ID = 'KOA070') AND VISIBLE = true");
                                        if (sel.Length > 0) {
                                            ChildFormClose("KOC081_KEISAN"); // 特別対象
                                            ChildFormClose("KOC082_KEISAN"); // 計算書
                                            ChildFormClose("KOA090_KEISAN"); // 消費税付表
                                        }

                                        #endregion

                                        // 基準期間の課税売上の台帳表示が変更されたときは既に開いている消費税の基準期間ページを閉じる
                                        sel = _dataManager.T.Tables["MainMenu"].Select("ID = 'KOA050' AND VISIBLE = true");
                                        // KOA050 and KOA055 close each other: when one is visible,
                                        // an open window of the other is closed.
                                        if (sel.Length > 0) {
                                            ChildFormClose("KOA055_KEISAN"); // 基準期間の課税売上（調整）
                                        }

                                        // 基準期間の課税売上の台帳調整表示が変更されたときは既に開いている画面を閉じる
                                        sel = _dataManager.T.Tables["MainMenu"].Select("ID = 'KOA055' AND VISIBLE = true");
                                        if (sel.Length > 0) {
                                            ChildFormClose("KOA050_KEISAN"); // 基準期間の課税売上
                                        }

                                        // Checks whether any electronic-filing item under KOE000
                                        // or calculation item under KOB070 is still visible. If
                                        // none is, the KOE999 screen is closed.
                                        sel = _dataManager.T.Tables["MainMenu"].Select("((KUBUN = 'DENSHI' AND PARENT_ID = 'KOE000') OR (KUBUN = 'KEISAN' AND PARENT_ID = 'KOB070')) AND VISIBLE = true");
                                        if (sel.Length == 0) {
                                            ChildFormClose("KOE999_DENSHI");
                                        }

                                        // デフォルト：処理選択データセットのメニューを参照
                                        var selKoe = _dataManager.T.Tables["MainMenu"].Select("KUBUN = 'DENSHI' AND ID = 'KOE999'");
                                        // The KOE999 menu row is enabled only while some of those
                                        // items are visible. Forcing IsDENSHIChange to true makes
                                        // the LoadMenuEx call below rebuild the DENSHI menu even
                                        // when the dialog did not change it. The earlier
                                        // RebuildingMenuSort calls have already run and are not
                                        // affected.
                                        if (selKoe.Length > 0) {
                                            selKoe[0]["ENABLED"] = (sel.Length > 0);

                                            // 処理選択で環境設定をしなくても有効となるように対応
                                            if (pfmenu.IsDENSHIChange == false) {
                                                pfmenu.IsDENSHIChange = true;
                                            }
                                        }

                                        // 所定計算表示が変更されたとき
                                        sel = _dataManager.T.Tables["MainMenu"].Select("ID = 'KOB060' AND VISIBLE = true");
                                        // sel reflects the edited menu and sel2 reflects the old
                                        // one. Together they detect KOB060 going from hidden to
                                        // visible.
                                        var sel2 = old.Select("ID = 'KOB060' AND VISIBLE = true");

                                        // 修正申告時の過年度の消費税の還付方法の初期化
                                        if (sel.Length <= 0) {
                                            // When KOB060 is not visible, the refund-method item
                                            // is reset to "2" regardless of its earlier value.
                                            _dataManager["KOA025_T_1_0_1"].SS = "2";
                                        }

                                        // 表示されている画面の所定の表示処理
                                        FormMDIBase koa025Form = SearchChildForm("KOA025_SINKOKU");
                                        // Open KOA025 and KOA013 screens get their first two radio
                                        // buttons set from KOB060's visibility. Screens that are
                                        // not open are skipped because SearchChildForm returns
                                        // null for them.
                                        if (koa025Form != null) {
                                            (koa025Form as Table_KOA025).RadioButtonSet(0, sel.Length > 0);
                                            (koa025Form as Table_KOA025).RadioButtonSet(1, sel.Length > 0);
                                        }

                                        FormMDIBase koa013Form = SearchChildForm("KOA013_SINKOKU");
                                        if (koa013Form != null) {
                                            (koa013Form as Table_KOA013).RadioButtonSet(0, sel.Length > 0);
                                            (koa013Form as Table_KOA013).RadioButtonSet(1, sel.Length > 0);
                                        }

                                        // This runs only when KOB060 has just become visible.
                                        if (sel.Length > 0 && sel2.Length <= 0) {
                                            bool hasEntry = false;
                                            // Checks i from 1 to 6 over four item groups. The
                                            // first two count as filled when the string is
                                            // non-empty, the last two when C is non-zero. The loop
                                            // stops at the first filled item, so hasEntry ends
                                            // true if any of the 24 items is filled. For example,
                                            // KOA025_T_1_3_4 with C = 500 stops the scan at i = 4.
                                            for (int i = 1; i < 7; i++) {
                                                hasEntry = !string.IsNullOrEmpty(_dataManager["KOA025_T_1_1_" + Convert.ToString(i)].S);
                                                if (hasEntry) {
                                                    break;
                                                }
                                                hasEntry = !string.IsNullOrEmpty(_dataManager["KOA025_T_1_2_" + Convert.ToString(i)].S);
                                                if (hasEntry) {
                                                    break;
                                                }
                                                hasEntry = (_dataManager["KOA025_T_1_3_" + Convert.ToString(i)].C != 0) ;
                                                if (hasEntry) {
                                                    break;
                                                }
                                                hasEntry = (_dataManager["KOA025_T_1_4_" + Convert.ToString(i)].C != 0) ;
                                                if (hasEntry) {
                                                    break;
                                                }
                                            }
                                            if (hasEntry) {
                                                // Existing entries are cleared only when the user
                                                // answers Yes. On any other answer, both the entries
                                                // and KOA025_T_1_0_1 keep their values.
                                                if (messageManagerKobetu.MessageShow("SHOTOKU005") == "SHOTOKU005Yes") {
                                                    for (int i = 1; i < 7; i++) {
                                                        _dataManager["KOA025_T_1_1_" + Convert.ToString(i)].SS = "";
                                                        _dataManager["KOA025_T_1_2_" + Convert.ToString(i)].SS = "";
                                                        _dataManager["KOA025_T_1_3_" + Convert.ToString(i)].SS = "0";
                                                        _dataManager["KOA025_T_1_4_" + Convert.ToString(i)].SS = "0";
                                                    }
                                                    _dataManager["KOA025_T_1_0_1"].SS = "0";
                                                }
                                            }
                                            else {
                                                // With nothing entered, the flag item is set to "0"
                                                // without asking.
                                                _dataManager["KOA025_T_1_0_1"].SS = "0";
                                            }
                                        }

                                        // The menus are reloaded only for the categories flagged
                                        // as changed, with DENSHI possibly forced on above. Enable
                                        // states are then refreshed.
                                        LoadMenuEx(false, pfmenu.IsKESSANChange, pfmenu.IsSYUSHIChange, pfmenu.IsKEISANChange, pfmenu.IsDENSHIChange);
                                        MenuEnableSet();

                                        // Item-change events are switched off during the full
                                        // recalculation and switched back on in finally, so an
                                        // exception does not leave events disabled.
                                        _dataManager.InvokeEvent = false;
                                        try {
                                            // 計算を行わない画面もあるかも知れないがここで一括計算は行う
                                            CalculateMain.AllExecute(_dataManager, new EventArgs());
                                        }
                                        finally {
                                            _dataManager.InvokeEvent = true;
                                        }

                                        // Set after the recalculation because the menu edit always
                                        // counts as a change to the document.
                                        _dataManager.Modified = true;

                                        // Open children are redrawn last so they show the
                                        // recalculated values and the new menu state.
                                        RedrawMDIChildren();

                                        #endregion
                                    }
                                    catch (Exception er) {
                                        // Any failure in the update block is wrapped and shown
                                        // through message M79 with its details. Steps that
                                        // finished before the failure, such as the table swap,
                                        // stay in effect.
                                        LambdaException wl = new LambdaException("", er);
                                        messageManagerLambda.MessageShow("M79", wl.Message, wl.GetExceptionDetailString());
                                    }
                                }
                            }
                        }
                        break;

                    case "設定":
                        using (FormOptionSetting fs = new FormOptionSetting()) {
                            // The option dialog is shown through its own procedure and disposed
                            // when the block ends.
                            OptionFormShowProc(fs);
                        }
                        break;

                    case "印字設定":
                        // Uses only the form ID part of the active child's name, as preview does.
                        string formId = ActiveMdiChild.Name.Split('_')[0];

                        // ProcessSelect returns true when settings were updated, and only then is
                        // the active child redrawn.
                        if (ProcessSelect(formId, e.Tool.Key)) {
                            // 更新があったので画面を再描画
                            ActiveChildRedraw();
                        }
                        break;

                    case "RowDataMonitor":
                        // The monitor opens only when the active child is a FormMDIBase. For any
                        // other child, or none, the click does nothing.
                        if (ActiveMdiChild != null && ActiveMdiChild is FormMDIBase) {
                            using (RowDebugForm rdf = new RowDebugForm((FormMDIBase)ActiveMdiChild)) {
                                rdf.ShowDialog();
                            }
                        }
                        break;

                    case "ＤＢデータ作成":
                        using (DebugDataCreateForm dddc = new DebugDataCreateForm(_dataManager)) {
                            dddc.ShowDialog();
                            // Children are redrawn after the dialog closes, however it was closed.
                            RedrawMDIChildren();
                        }
                        break;

                    case "減価償却データインポート":
                    case "減価償却データ連動":
                        // Both depreciation keys run the same import routine.
                        GenkaDataImport();
                        break;

                    case "バージョン情報":
                        using (FormVersionInfo fvi = new FormVersionInfo()) {
                            // The dialog is given the data manager before it is shown.
                            fvi.DM = _dataManager;
                            fvi.ShowDialog();
                        }
                        break;

                    case "SystemInfo":
                        // Builds "name,value" lines, with blank lines separating groups: program
                        // and library versions, then the OS and runtime version, then processors,
                        // then display.
                        string str = string.Empty;
                        str += "Shotoku26.exe" + "," + FormVersionInfo.ProgramVersion + System.Environment.NewLine;
                        str += "Lambda2.dll" + "," + FormVersionInfo.LambdaDLLVersion + System.Environment.NewLine;
                        str += "Print.dll" + "," + FormVersionInfo.PrintDLLVersion + System.Environment.NewLine;
                        str += "DenshiMaster2.dll" + "," + FormVersionInfo.DenshiMaster2DLLVersion + System.Environment.NewLine;
                        str += "FendevioCommon2.dll" + "," + FormVersionInfo.FendevioCommon2DLLVersion + System.Environment.NewLine;
                        str += "Master.xml" + "," + MasterFileLibrary.GetMasterFileVersion() + System.Environment.NewLine;

                        str += System.Environment.NewLine;

                        str += "Windows" + "," + Environment.OSVersion.VersionString + System.Environment.NewLine;
                        str += ".Net Framework" + "," + Environment.Version.ToString() + System.Environment.NewLine;

                        str += System.Environment.NewLine;

                        // Queries the WMI class Win32_Processor. Each instance adds a name line
                        // and a MaxClockSpeed line (reported in MHz), so a machine with two
                        // processor instances gets two pairs. Each ManagementObject is disposed
                        // after it is read.
                        using (ManagementClass mc = new ManagementClass("Win32_Processor"))
                        using (ManagementObjectCollection moc = mc.GetInstances()) {
                            foreach (ManagementObject mo in moc) {
                                using (mo) {
                                    str += "Processor Name" + "," + mo["Name"].ToString() + System.Environment.NewLine;
                                    str += "Processor ClockSpeed" + "," + mo["MaxClockSpeed"].ToString() + System.Environment.NewLine;
                                }
                            }
                        }

                        str += System.Environment.NewLine;

                        // Reports the primary screen's pixel size, for example
                        // "Resolution,1920×1080", even when this window is on another monitor.
                        str += "Resolution" + "," + Screen.PrimaryScreen.Bounds.Width.ToString() + "×" + Screen.PrimaryScreen.Bounds.Height.ToString() + System.Environment.NewLine;
                        // The DPI comes from a Graphics created on this form's window handle and
                        // reports only the horizontal value. This last line has no trailing
                        // newline.
                        using (Graphics g = Graphics.FromHwnd(Handle)) {
                            str += "DPI" + "," + g.DpiX;
                        }

                        // The clipboard receives a single-line copy with each newline replaced by
                        // "&br;". The message box below shows the original multi-line text.
                        var txt = str.Replace(System.Environment.NewLine, "&br;");

                        // クリップボードに内容をコピーしておき、手で貼り付けられるようにする
                        Clipboard.SetText(txt);

                        MessageManager.SimpleMessageShow("システム情報", "システム情報", str, "", MessageIconType.Information);

                        break;

                    case "目次":

                        // Opens the PDF help at index 0.
                        ShowHelp.ShowPDFHelp(0);

                        break;

                    case "青色決算書_一般_三頁(KOA213)":
                        // This and the following cases open debug child windows. The form ID
                        // passed matches the ID in parentheses in the key, and the key itself is
                        // passed as the third argument.
                        MakeMdiChildDebug("KOA213","DEBUG",e.Tool.Key);
                        break;

                    case "青色決算書_農業_三頁(KOA243)":
                        MakeMdiChildDebug("KOA243","DEBUG",e.Tool.Key);
                        break;

                    case "青色決算書_不動産_三頁(KOA223)":
                        MakeMdiChildDebug("KOA223","DEBUG",e.Tool.Key);
                        break;

                    case "収支内訳書_一般_二頁(KOA112)":
                        MakeMdiChildDebug("KOA112","DEBUG",e.Tool.Key);
                        break;

                    case "収支内訳書_農業_二頁(KOA122)":
                        MakeMdiChildDebug("KOA122","DEBUG",e.Tool.Key);
                        break;

                    case "収支内訳書_不動産_二頁(KOA132)":
                        MakeMdiChildDebug("KOA132","DEBUG",e.Tool.Key);
                        break;

                    case "損益通算のワークシート(KODE01)":
                        MakeMdiChildDebug("KODE01", "DEBUG", e.Tool.Key);
                        break;

                    case "繰越損失控除(KODE02)":
                        MakeMdiChildDebug("KODE02","DEBUG",e.Tool.Key);
                        break;

                    case "所得の内訳書(KODE03)":
                        MakeMdiChildDebug("KODE03", "DEBUG", e.Tool.Key);
                        break;

                    case "第二表(KODE04)":
                        MakeMdiChildDebug("KODE04","DEBUG",e.Tool.Key);
                        break;

                    case "第三表(KODE05)":
                        MakeMdiChildDebug("KODE05","DEBUG",e.Tool.Key);
                        break;

                    case "事業専従者(KODE06)":
                        MakeMdiChildDebug("KODE06", "DEBUG", e.Tool.Key);
                        break;

                    case "送信票(KODE07)":
                        MakeMdiChildDebug("KODE07", "DEBUG", e.Tool.Key);
                        break;

                    case "修正申告データ作成(KODE08)":
                        MakeMdiChildDebug("KODE08", "DEBUG", e.Tool.Key);
                        break;

                    case "E_tax用特殊番号(KODE91)":
                        MakeMdiChildDebug("KODE91", "DEBUG", e.Tool.Key);
                        break;

                    case "住民税(KODE09)":
                        MakeMdiChildDebug("KODE09", "DEBUG", e.Tool.Key);
                        break;

                    case "所得税申告税額等比較表(KOF030)":
                        MakeMdiChildDebug("KOF030", "DEBUG", e.Tool.Key);
                        break;

                    case "国外財産調書合計表(HSZ900)":
                        // The ID passed here differs from the KODE prefix used by most of the
                        // other debug cases.
                        MakeMdiChildDebug("HSZ900","DEBUG",e.Tool.Key);
                        break;

                    case "国外財産調書合計表_印刷結果(KODE10)":
                        MakeMdiChildDebug("KODE10","DEBUG",e.Tool.Key);
                        break;

                    case "外国税額控除の計算書(KOB240)":
                        // This is the last debug case. After the switch, the finally block
                        // restores the default cursor.
                        MakeMdiChildDebug("KOB240", "DEBUG", e.Tool.Key);
                        break;

                }
            }
            finally {
                // カーソルを元に戻す
                Cursor = Cursors.Default;
            }
        }
    }
}
