/*
 * Handles keyboard shortcuts and menu state for the main form's MDI child forms. When F1 is
 * pressed on a child, the child's Name selects a PDF help entry. When Ctrl+F12 is pressed on one
 * of twelve _KESSAN forms, an import form is built through reflection from TypeFormTMSImport,
 * shown modally, and the children are then redrawn. MenuEnableSet works out which menu entries are
 * enabled or visible from _dataManager and the active child, and asks GetProcessSelectToolEnable
 * about the print-setting and preview entries. Activating a child re-runs MenuEnableSet and then
 * TreeActive, and UltraSettingReset reapplies menu state after a layout reset succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace Hand.Fendevio.Shotoku26
{
    public partial class FormMain : Lambda.FormMainBase
    {
        //-------------------------------------------------------------------------

        #region Private Method
        private void mdi_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception raised while showing help or the import form is caught and dropped by
            // the empty catch at the end, so a failing key press leaves the screen as it was.
            try
            {
                // KeyCode does not include modifier keys, so Shift+F1 or Ctrl+F1 also passes this
                // test. The F1 block and the Ctrl+F12 block are separate ifs, and both are checked
                // on every key press.
                if (e.KeyCode == Keys.F1 && sender is Lambda.FormMDIBase)
                {
                    // The cast cannot fail here, because the condition above already checked
                    // sender with "is".
                    Lambda.FormMDIBase thisForm = (Lambda.FormMDIBase)sender;
                    // The match is exact and case-sensitive on the form's Name. A name not listed
                    // falls through with no action. For example, a child named "KKIHON_KIHON"
                    // opens HP_TABLE_KKIHON.
                    switch (thisForm.Name)
                    {
                        case "KKIHON_KIHON":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KKIHON); 
                            break;
                        case "KZKIHO_KIHON":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KZKIHO);
                            break;
                        case "KZDAIS_KIHON":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KZDAIS);
                            break;
                        case "KZTMP1_KIHON":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KZTMP1);
                            break;
                        case "KZTMP2_KIHON":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KZTMP2);
                            break;

                        // Each _SINKOKU form has its own help table, named by the prefix before
                        // the underscore.
                        case "KOA011_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA011);
                            break;
                        case "KOA012_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA012);
                            break;
                        case "KOA013_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA013);
                            break;
                        case "KOA021_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA021);
                            break;
                        case "KOA022_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA022);
                            break;
                        case "KOA023_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA023);
                            break;
                        case "KOA024_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA024);
                            break;
                        case "KOA025_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA025);
                            break;
                        case "KOA026_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA026);
                            break;
                        case "KOA027_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA027);
                            break;
                        case "KOA028_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA028);
                            break;
                        // Switch labels are checked by value, so placing KOA128 between KOA028 and
                        // KOA029 has no effect on matching.
                        case "KOA128_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA128);
                            break;
                        case "KOA029_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA029);
                            break;
                        case "KOA080_SINKOKU":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA080);
                            break;
                        // Each of these twelve _KESSAN names also appears in the Ctrl+F12 import
                        // switch below.
                        case "KOA211_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA211);
                            break;
                        case "KOA212_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA212);
                            break;
                        case "KOA213_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA213);
                            break;
                        case "KOA214_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA214);
                            break;
                        case "KOA241_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA241);
                            break;
                        case "KOA242_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA242);
                            break;
                        case "KOA243_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA243);
                            break;
                        case "KOA244_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA244);
                            break;
                        case "KOA221_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA221);
                            break;
                        case "KOA222_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA222);
                            break;
                        case "KOA223_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA223);
                            break;
                        case "KOA224_KESSAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA224);
                            break;
                        // The _SYUSHI forms get their own help tables but are not part of the
                        // Ctrl+F12 import.
                        case "KOA111_SYUSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA111);
                            break;
                        case "KOA112_SYUSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA112);
                            break;
                        case "KOA121_SYUSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA121);
                            break;
                        case "KOA122_SYUSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA122);
                            break;
                        case "KOA131_SYUSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA131);
                            break;
                        case "KOA132_SYUSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA132);
                            break;

                        // Most _KEISAN forms map one-to-one onto a table with the same prefix. The
                        // KOC020 to KOC022 and KOC050 to KOC052 groups share one entry each.
                        case "KOB060_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB060);
                            break;
                        case "KOB560_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB560);
                            break;
                        case "KOB050_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB050);
                            break;
                        case "KOB010_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB010);
                            break;
                        case "KOB131_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB131);
                            break;
                        case "KOB133_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB133);
                            break;
                        case "KOB132_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB132);
                            break;
                        case "KOB200_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB200);
                            break;
                        case "KOB920_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB920);
                            break;
                        case "KOB930_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB930);
                            break;
                        case "KOB071_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB071);
                            break;
                        case "KOB072_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB072);
                            break;
                        case "KOB073_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB073);
                            break;
                        case "KOB100_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB100);
                            break;
                        case "KOC081_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC081);
                            break;
                        case "KOC082_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC082);
                            break;
                        case "KOC111_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC111);
                            break;
                        case "KOC112_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC112);
                            break;
                        // These KOA-prefixed names carry the _KEISAN suffix, so they are matched
                        // here and not with the _SINKOKU group above.
                        case "KOA090_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA090);
                            break;
                        case "KOA070_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA070);
                            break;
                        case "KOB550_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB550);
                            break;
                        case "KOA050_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA050);
                            break;
                        case "KOA055_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA055);
                            break;
                        // All three names open the same table, HP_TABLE_KOC022, so KOC020 and
                        // KOC021 have no separate help.
                        case "KOC020_KEISAN":
                        case "KOC021_KEISAN":
                        case "KOC022_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC022);
                            break;
                        // Same pattern: KOC050, KOC051 and KOC052 all open HP_TABLE_KOC052.
                        case "KOC050_KEISAN":
                        case "KOC051_KEISAN":
                        case "KOC052_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC052);
                            break;
                        case "KOS021_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOS021);
                            break;
                        case "KOS022_KEISAN":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOS022);
                            break;

                        // The _DENSHI names, including TEA060 and the KOE series, map to tables
                        // with the same prefix.
                        case "DKIHON_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_DKIHON);
                            break;

                        case "TEA060_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_TEA060);
                            break;

                        case "KOE010_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE010);
                            break;
                        case "KOE020_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE020);
                            break;
                        case "KOE030_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE030);
                            break;
                        case "KOE040_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE040);
                            break;
                        case "KOE050_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE050);
                            break;
                        case "KOE060_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE060);
                            break;
                        case "KOE070_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE070);
                            break;
                        case "KOE080_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE080);
                            break;
                        case "KOE090_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE090);
                            break;
                        case "KOE100_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE100);
                            break;
                        case "KOE999_DENSHI":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE999);
                            break;

                        // The _SONOTA names and HSZ900 close the list. Any child not listed gets
                        // no help on F1.
                        case "KOF010_SONOTA":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOF010);
                            break;
                        case "KOF020_SONOTA":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOF020);
                            break;
                        case "KOF030_SONOTA":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOF030);
                            break;
                        case "HSZ900_SONOTA":
                            Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_HSZ900);
                            break;
                    }
                }
                //決算書インポート画面起動
                if (e.Control && e.KeyCode == Keys.F12 && sender is Lambda.FormMDIBase)
                {
                    // The cast is checked, just like the F1 branch. Names outside the twelve cases
                    // below make Ctrl+F12 do nothing.
                    Lambda.FormMDIBase thisForm = (Lambda.FormMDIBase)sender;
                    switch (thisForm.Name)
                    {
                        // Only these twelve names can open the import form. The _SYUSHI forms are
                        // not included.
                        case "KOA211_KESSAN":
                        case "KOA212_KESSAN":
                        case "KOA213_KESSAN":
                        case "KOA214_KESSAN":
                        case "KOA241_KESSAN":
                        case "KOA242_KESSAN":
                        case "KOA243_KESSAN":
                        case "KOA244_KESSAN":
                        case "KOA221_KESSAN":
                        case "KOA222_KESSAN":
                        case "KOA223_KESSAN":
                        case "KOA224_KESSAN":
                            // When TypeFormTMSImport is null, the key press is ignored and the
                            // switch breaks with nothing shown.
                            if (null != TypeFormTMSImport)
                            {
                                // CreateInstance calls the constructor that matches four
                                // arguments: the data manager, both message managers, and the text
                                // before the first underscore of the form name. For
                                // "KOA224_KESSAN" that text is "KOA224". A failed cast to FormBase
                                // ends up in the empty catch.
                                var frmImport = (Lambda.FormBase)TypeFormTMSImport.InvokeMember(null,
                                BindingFlags.CreateInstance,
                                    null, null, new object[] { _dataManager, messageManagerLambda, messageManagerKobetu, thisForm.Name.Split('_')[0] });
                                // ShowDialog is called by reflection, so the call blocks until the
                                // import form closes. Its DialogResult is not read.
                                TypeFormTMSImport.InvokeMember("ShowDialog",
                                                BindingFlags.InvokeMethod, null,
                                                        frmImport, null);
                                // The form is disposed only after the modal dialog returns,
                                // because the reflected ShowDialog keeps it in use until then.
                                frmImport.Dispose();
                                // Open child forms are redrawn after every import dialog, whatever
                                // the user chose in it.
                                RedrawMDIChildren();
                            }
                            break;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// メニュー使用可不可設定::オーバーライド
        /// </summary>
        public override void MenuEnableSet()
        {
            // tempOpen starts as the data-alive flag for the first group of entries. It is later
            // reused with other meanings for the print-setting and preview entries.
            bool tempOpen = _dataManager.IsDataAlive;

            //描画しない
            Toolbars.BeginUpdate();
            // Drawing of the toolbar and the tree is suspended while many entries change. The
            // finally block pairs each BeginUpdate with an EndUpdate even if a step throws.
            TreeTyohyo.BeginUpdate();
            try
            {
                #region 表示/非表示
                KessanChange(false);
                //メニュー使用可不可
                MenuEnableSetSub("基本情報", tempOpen);
                // Each of these top-level groups, including the KessanCaption one, is enabled
                // exactly when data is alive.
                MenuEnableSetSub("申告書", tempOpen);
                MenuEnableSetSub(KessanCaption, tempOpen);
                MenuEnableSetSub("計算書・明細書", tempOpen);
                MenuEnableSetSub("電子申告", tempOpen);
                MenuEnableSetSub("その他帳票", tempOpen);
                MenuEnableSetSub("KOE000_DENSHI", tempOpen);//PrintMenu

                MenuEnableSetSub("申告書印刷", tempOpen);

                //青決白決
                MenuVisibleSet("青色決算書印刷", IsAoiro);
                // Visibility follows IsAoiro and its negation, so only one of the two report-print
                // entries shows at a time. Each is also disabled unless data is open and the
                // matching form group is selected.
                MenuEnableSetSub("青色決算書印刷", tempOpen && Lambda.MenuUtility.IsFormSelected(_dataManager, "KESSAN"));
                MenuVisibleSet("収支内訳書印刷", !IsAoiro);
                MenuEnableSetSub("収支内訳書印刷", tempOpen && Lambda.MenuUtility.IsFormSelected(_dataManager, "SYUSHI"));
                // Unlike the lines above, this check passes two keys, "KOB130" and "KEISAN", to
                // IsFormSelected.
                MenuEnableSetSub("住宅借入金計算書印刷", tempOpen && Lambda.MenuUtility.IsFormSelected(_dataManager, "KOB130", "KEISAN"));
                MenuEnableSetSub("国外財産調書合計表印刷", tempOpen);

                // The entry text is passed in together with the open flag.
                MenuTextInitialize("青白区分", "青色･白色区分", tempOpen);
                MenuTextInitialize("申告の種類", "申告の種類", tempOpen);

                // Visible and enabled use the same test, so the entry is hidden rather than greyed
                // out. When data is not alive, the && stops before _dataManager["X_JUNBI"] is
                // read.
                MenuVisibleSet("翌年度準備", (tempOpen && _dataManager["X_JUNBI"].S == "準備"));
                MenuEnableSetSub("翌年度準備", (tempOpen && _dataManager["X_JUNBI"].S == "準備"));

                // Needs three things: data open, not read-only, and either the KESSAN or the
                // SYUSHI group selected. A read-only data set therefore always disables this
                // entry.
                MenuEnableSetSub("減価償却データ連動", tempOpen && (!_dataManager.IsReadOnly) &&
                    (Lambda.MenuUtility.IsFormSelected(_dataManager, "KESSAN") || Lambda.MenuUtility.IsFormSelected(_dataManager, "SYUSHI")));


                #endregion

                #region 印字設定
                // The ActiveMdiChild null check comes first, so .Name is never read with no active
                // child. With no child open, both print entries are disabled.
                tempOpen = (ActiveMdiChild != null && GetProcessSelectToolEnable("印字設定", ActiveMdiChild.Name));
                MenuEnableSetSub("印字設定", tempOpen);
                #endregion

                #region 印刷プレビュー
                // Same pattern as above, but for preview. GetProcessSelectToolEnable treats
                // preview as allowed by default.
                tempOpen = (ActiveMdiChild != null && GetProcessSelectToolEnable("印刷プレビュー", ActiveMdiChild.Name));
                MenuEnableSetSub("印刷プレビュー", tempOpen);
                #endregion
            }
            finally
            {
                //描画再開
                Toolbars.EndUpdate();
                TreeTyohyo.EndUpdate();
            }

            // The base class runs after EndUpdate, so its own menu changes take place with drawing
            // turned back on.
            base.MenuEnableSet();
        }

        /// <summary>
        /// 印字設定、印刷プレビューの使用可不可
        /// </summary>
        protected override bool GetProcessSelectToolEnable(string processType_, string formName_)
        {
            // Defaults to false. An unknown processType_ returns false.
            bool ret = false;
            // A null or empty name returns false before ActiveMdiChild is touched.
            if (string.IsNullOrEmpty(formName_))
            {
                return ret;
            }

            if (processType_ == "印字設定")
            {
                // The switch reads ActiveMdiChild.Name, not formName_. MenuEnableSet passes that
                // same Name, so the two agree in that call.
                switch (ActiveMdiChild.Name)
                {
                #region 印字設定できるフォーム
                    // This is an allow-list: print settings are enabled only for these forms. The
                    // prefixes match exactly the IDs that ProcessSelect handles.
                    case "KOA011_SINKOKU":
                    case "KOA012_SINKOKU":
                    case "KOA013_SINKOKU":
                    case "KOA021_SINKOKU":
                    case "KOA022_SINKOKU":
                    case "KOA023_SINKOKU":
                    case "KOA080_SINKOKU":
                    case "KOA024_SINKOKU":
                    case "KOA025_SINKOKU":
                    case "KOA026_SINKOKU":
                    case "KOA027_SINKOKU":
                    case "KOA028_SINKOKU":
                    case "KOA128_SINKOKU":
                    case "KOA029_SINKOKU":
                    case "KOA211_KESSAN":
                    case "KOA212_KESSAN":
                    case "KOA213_KESSAN":
                    case "KOA214_KESSAN":
                    case "KOA241_KESSAN":
                    case "KOA242_KESSAN":
                    case "KOA243_KESSAN":
                    case "KOA244_KESSAN":
                    case "KOA221_KESSAN":
                    case "KOA222_KESSAN":
                    case "KOA223_KESSAN":
                    case "KOA224_KESSAN":
                    case "KOA111_SYUSHI":
                    case "KOA112_SYUSHI":
                    case "KOA121_SYUSHI":
                    case "KOA122_SYUSHI":
                    case "KOA131_SYUSHI":
                    case "KOA132_SYUSHI":
                    case "KOC081_KEISAN":
                    case "KOC082_KEISAN":
                    case "KOC111_KEISAN":
                    case "KOC112_KEISAN":
                    case "KOC020_KEISAN":
                    case "KOC021_KEISAN":
                    case "KOC022_KEISAN":
                    case "KOC050_KEISAN":
                    case "KOC051_KEISAN":
                    case "KOC052_KEISAN":
                    case "HSZ900_SONOTA":
                        #endregion
                        ret = true;
                        break;
                }
            }
            else if (processType_ == "印刷プレビュー")
            {

                // Preview works the other way round, as a deny-list: every form is allowed except
                // the two cases below.
                ret = true;

                switch (ActiveMdiChild.Name)
                {
                    #region 印刷プレビューできないフォーム
                    // For example, an active "KZKIHO_KIHON" gives false here, while
                    // "KOB060_KEISAN" keeps the default true.
                    case "KZKIHO_KIHON":
                    case "DKIHON_DENSHI":
                        ret = false;
                        break;
                    #endregion
                }
            }

            return ret;
        }

        /// <summary>
        /// ツールバーメニューの処理選択処理
        /// </summary>
        /// <param name="ID_"></param>
        /// <param name="processType_"></param>
        /// <returns></returns>
        private bool ProcessSelect(string ID_, string processType_)
        {
            // ID_ is the bare prefix without the underscore suffix, for example "KOA011". An ID
            // not listed opens no dialog and returns false.
            bool accepted = false;
            switch (ID_)
            {
                #region 申告
                case "KOA011":
                case "KOA012":
                case "KOA013":
                case "KOA021":
                case "KOA022":
                case "KOA023":
                case "KOA080":
                case "KOA024":
                case "KOA025":
                case "KOA026":
                case "KOA027":
                case "KOA028":
                case "KOA128":
                case "KOA029":
                    // using disposes the dialog when it closes. MainForm is set before ShowDialog
                    // so the dialog has it while it is shown.
                    using (var diag = new Dialog_SINKOKU(_dataManager))
                    {
                        diag.MainForm = this;
                        accepted = diag.ShowDialog() == DialogResult.OK;
                    }
                    break;
                #endregion
                #region 青決・収支内訳書
                case "KOA211":
                case "KOA212":
                case "KOA213":
                case "KOA214":
                case "KOA241":
                case "KOA242":
                case "KOA243":
                case "KOA244":
                case "KOA221":
                case "KOA222":
                case "KOA223":
                case "KOA224":
                case "KOA111":
                case "KOA112":
                case "KOA121":
                case "KOA122":
                case "KOA131":
                case "KOA132":
                    // One dialog type serves both the _KESSAN and _SYUSHI prefixes.
                    using (var diag = new Dialog_KESSAN(_dataManager))
                    {
                        // The title depends only on IsAoiro, not on ID_. So "KOA111" still gets
                        // the "青色決算書" title when IsAoiro is true.
                        diag.Text = IsAoiro ? "青色決算書" : "収支内訳書";
                        accepted = diag.ShowDialog() == DialogResult.OK;
                    }
                    break;
                #endregion
                #region 計算
                case "KOC081":
                case "KOC082":
                case "KOC111":
                case "KOC112":
                case "KOC020":
                case "KOC021":
                case "KOC022":
                case "KOC050":
                case "KOC051":
                case "KOC052":
                case "HSZ900":
                    // Only this dialog receives ID_, so it can tell which of the eleven forms
                    // asked for it.
                    using (var diag = new Dialog_KEISAN(_dataManager, ID_))
                    {
                        accepted = diag.ShowDialog() == DialogResult.OK;
                    }
                    break;
                #endregion
            }

            // true only when a dialog was shown and closed with OK.
            return accepted;
        }

        /// <summary>
        /// MDIChild_Activateイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_MdiChildActivate(object sender, EventArgs e)
        {
            // Menu state is refreshed before the tree, each time a different child becomes active.
            MenuEnableSet();
            TreeActive();
        }
        #endregion

        //-------------------------------------------------------------------------

        #region Protected Method

        //--------------------------------------------------------
        /// <summary>
        /// レイアウト情報リセット
        /// </summary>
        /// <returns></returns>
        protected override bool UltraSettingReset()
        {
            // The base reset runs first. The three resets below run whether or not it succeeded.
            bool ret = base.UltraSettingReset();
            UserControlGenkaImport1.SettingFileReset();
            SchemaCheck.UCSchemaError.SettingReset();
            // The schema error control gets an array copy of the current error tab pages.
            this.ucSchemaError.SetTabPageSetting(this._schemaClass.ErrorTabPages.ToArray());
            if (ret)
            {
                // Menu state is recomputed only when the base reset reports success.
                MenuEnableSet();
            }
            return ret;
        }
        //--------------------------------------------------------

        /// <summary>
        /// 「削除しない」セルを作成する設定
        /// </summary>
        /// <returns></returns>
        private List<string> NotDeleteListItems(string fieldName_)
        {
            // A new empty list is returned on each call, whatever fieldName_ is, so no cell is
            // built from this list.
            return new List<string>();
        }

        #endregion

    }
}
