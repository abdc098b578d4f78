/*
 * Supplies the form-specific business rules that the schema check consults for this main form, and
 * the setup used when a detail-entry child window is opened. TyohyoKobetuCheck decides whether a
 * form takes part in the check. It bases this on the return category, return kind and 青色/白色 class
 * read through Table_KKIHON, along with menu selections and entered amounts. RowKobetuCheck and
 * ChangeDetailItem then narrow checking per row and per field, while GetSeqRows and GetDatas hand
 * the check the rows to inspect. AfterExecuteProcess runs once the check has produced its error
 * list: it optionally recalculates, then fills the error pane and opens or closes it. SettingMdi
 * attaches a child form to this window, wiring events and the icon, with a docking workaround when
 * DPI is not 96.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.SchemaCheck;

using Infragistics.Win.UltraWinTabControl;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告一般個人メインフォーム
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        #region チェック個別(ビジネスルール関係)

        /// <summary>
        /// ビジネスルールを定義
        /// </summary>
        /// <param name="ID_">申告書ID</param>
        /// <param name="kubun_">検査対象区分</param>
        /// <returns></returns>
        private bool TyohyoKobetuCheck(string ID_, string kubun_, ref STargets target_)
        {
            // Stays empty except in the KZTMP1 and KZTMP2 cases, which add one expected field
            // value before the lookup; the KZDAIS case queries with it still empty.
            Dictionary<string, string> param = new Dictionary<string, string>();
            // All three classifications are read up front for every ID, even for cases that ignore
            // them, so each case below can test them directly.
            ShinkokuKubunCD shinkokuKubun = Table_KKIHON.GetShinkokuKubun(_dataManager);
            Table_KKIHON.SinkokuKind sinkokuKind = Table_KKIHON.GetSinkokuKind(_dataManager);
            Table_KKIHON.AoSiro aoSiroKubun = Table_KKIHON.GetAoSiroKubun(_dataManager);

            // Any ID without a case here falls through to the final return false, so a form is
            // left out of the check until it is listed.
            switch (ID_)
            {
                case "KZKIHO":
                    return SchemaUtility.IsExistKZKIHOData(_dataManager);
                case "KZDAIS":
                    // The KZDAIS form is judged by whether hash data exists under the KZDAIR key.
                    return _dataManager.IsExistHashData("KZDAIR",param);
                case "KZTMP1":
                case "KZTMP2":
                    // The key is the form ID plus a field suffix, e.g. KZTMP1_T_1_1_29, and the
                    // form counts only when that field holds the given tax name.
                    param.Add(ID_ + "_T_1_1_29", "所得税及び復興特別所得税");
                    return _dataManager.IsExistHashData(ID_, param);
                case "KOA011":
                case "KOA012":
                case "KOA013":
                    // KOA011 to KOA013 need both conditions: a 確定申告書 return whose kind is 一般A; a
                    // 修正申告書 of the same kind is excluded.
                    return (shinkokuKubun == ShinkokuKubunCD.確定申告書 && sinkokuKind == Table_KKIHON.SinkokuKind.一般A);
                case "KOA021":
                    return (sinkokuKind == Table_KKIHON.SinkokuKind.一般B);
                case "KOA022":
                case "KOA026":
                    return (sinkokuKind == Table_KKIHON.SinkokuKind.分離);
                case "KOA023":
                case "KOA027":
                case "KOA028":
                    // Either loss kind qualifies here, whereas KOA128 below accepts only 損失震災.
                    return (sinkokuKind == Table_KKIHON.SinkokuKind.損失 || sinkokuKind == Table_KKIHON.SinkokuKind.損失震災);
                case "KOA024":
                case "KOA025":
                    // KOA024 and KOA025 apply to the four listed kinds; 一般A and any other kind
                    // reach default and return false.
                    switch (sinkokuKind)
                    {
                        case Table_KKIHON.SinkokuKind.一般B:
                        case Table_KKIHON.SinkokuKind.分離:
                        case Table_KKIHON.SinkokuKind.損失:
                        case Table_KKIHON.SinkokuKind.損失震災:
                            return true;
                        default:
                            return false;
                    }
                case "KOA128":
                    return (sinkokuKind == Table_KKIHON.SinkokuKind.損失震災);
                case "KOA029":
                    // Decided by the return category alone, whatever the kind.
                    return (shinkokuKubun == ShinkokuKubunCD.修正申告書);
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
                    // The menu entry checked is the ID with its last character replaced by 0, e.g.
                    // KOA213 becomes KOA210, so each sheet of a group follows the group's menu
                    // selection, and only for 青色 filers.
                    return ((aoSiroKubun == Table_KKIHON.AoSiro.青色) && MenuUtility.IsFormSelected(_dataManager, ID_.Substring(0, 5) + "0", kubun_));
                case "KOA111":
                case "KOA112":
                case "KOA121":
                case "KOA122":
                case "KOA131":
                case "KOA132":
                    // Same derivation as above, e.g. KOA112 checks KOA110, but only for 白色 filers.
                    return ((aoSiroKubun == Table_KKIHON.AoSiro.白色) && MenuUtility.IsFormSelected(_dataManager, ID_.Substring(0, 5) + "0", kubun_));
                case "KOB133":
                    // KOB133 is tied to the KOB131 selection under KEISAN rather than to its own,
                    // and also needs either of the two four-cell groups to sum to non-zero; cells
                    // that cancel to zero leave it unchecked.
                    return MenuUtility.IsFormSelected(_dataManager, "KOB131", "KEISAN")
                      && ((_dataManager["KOB133_T_1_6_1"].C + _dataManager["KOB133_T_1_6_2"].C + _dataManager["KOB133_T_1_6_3"].C + _dataManager["KOB133_T_1_6_4"].C) != 0 || (_dataManager["KOB133_T_5_1_6"].C + _dataManager["KOB133_T_5_2_6"].C + _dataManager["KOB133_T_5_3_6"].C + _dataManager["KOB133_T_5_4_6"].C) != 0);
                case "KOB200":
                case "KOB930":
                    // The form must be selected and its _T_3_1_7 cell non-zero; KOB920 below tests
                    // _T_3_1_8 instead.
                    return MenuUtility.IsFormSelected(_dataManager, ID_, kubun_)
                    && (_dataManager[ID_ + "_T_3_1_7"].C != 0);
                case "KOB920":
                    return MenuUtility.IsFormSelected(_dataManager, ID_, kubun_)
                    && (_dataManager[ID_ + "_T_3_1_8"].C != 0);
                case "KOA090":
                    // The .C values are summed and the form is checked when the total is non-zero,
                    // so a negative total also counts.
                    return (_dataManager["KOA090_T_1_3_5"].C + _dataManager["KOA090_T_1_4_1"].C + _dataManager["KOA090_T_2_1_1"].C + _dataManager["KOA090_T_2_1_2"].C + _dataManager["KOA090_T_2_1_3"].C != 0);
                case "KOA070":
                    return (_dataManager["KOA090_T_1_2_1"].C + _dataManager["KOA090_T_1_3_5"].C + _dataManager["KOA090_T_1_4_1"].C + _dataManager["KOA090_T_2_1_1"].C + _dataManager["KOA090_T_2_1_2"].C + _dataManager["KOA090_T_2_1_3"].C + _dataManager["KOA090_T_2_1_4"].C + _dataManager["KOA090_T_2_1_5"].C + _dataManager["KOA090_T_2_1_6"].C != 0);
                case "HSZ900":
                    // Unlike the cases above, this needs a strictly positive sum; a negative total
                    // excludes HSZ900.
                    return (_dataManager["HSZ900_T_1_3_11"].C + _dataManager["HSZ900_T_5_1_1"].C > 0);
                case "KOB060":
                case "KOB560":
                case "KOB050":
                case "KOB010":
                case "KOB131":
                case "KOB071":
                case "KOB072":
                case "KOB073":
                case "KOC081":
                case "KOC082":
                case "KOC111":
                case "KOC112":
                case "KOB550":
                case "KOC020":
                case "KOC021":
                case "KOC022":
                case "KOC050":
                case "KOC051":
                case "KOC052":
                case "KOE010":
                case "KOE020":
                case "KOE030":
                case "KOE040":
                case "KOE050":
                case "KOE060":
                case "KOE070":
                case "KOE080":
                case "KOE090":
                case "KOE100":
                    // For these forms the menu selection alone decides.
                    return MenuUtility.IsFormSelected(_dataManager, ID_, kubun_);
                case "KKIHON":
                case "DKIHON":
                case "TEA060":
                    // These forms are checked unconditionally.
                    return true;
            }
            return false;
        }

        /// <summary>
        /// SchemaCheckからのフォーム呼び出しに伴い
        /// ビジネスルールから参照するフォームを取得する
        /// </summary>
        /// <param name="ID_">申告書ID</param>
        /// <returns></returns>
        private FormMDIBase GetForm(string ID_)
        {
            // Returns whatever GetMdiChildInstance yields for ID_.
            return GetMdiChildInstance(ID_);
        }
        /// <summary>
        /// 個別区分をビジネスルールを定義
        /// </summary>
        /// <param name="ID_">申告書ID</param>
        /// <param name="row_">データ行</param>
        /// <param name="fields_">検索対象フィールド</param>
        /// <param name="target_">STargetsを格納</param>
        /// <returns></returns>
        private bool RowKobetuCheck(string ID_, DataRow row_, string fields_, ref STargets target_, bool isIkkatu_)
        {
            // isHojoField and seq are taken only from the first non-empty entry of fields_,
            // because the break at the end of the if leaves the loop after that entry.
            bool isHojoField = false;
            string seq = "";
            foreach (string field in fields_.Split(';'))
            {
                if (field != "")
                {
                    if (field.Contains("_D_"))
                    {
                        // For a detail field such as KOE070_D_3_1_1 the third '_' segment, here 3,
                        // is kept as the row sequence.
                        seq = field.Split('_')[2];
                    }
                    switch (field)
                    {
                        case "KOA025_T_3_10_1":
                        case "KOA025_T_3_10_2":
                        case "KOA025_T_3_10_3":
                        case "KOA025_T_3_10_4":
                        case "KOA025_T_3_10_5":
                        case "KOA025_T_3_10_6":
                            // Marks the six KOA025 _T_3_10_ fields, which get the 白色 rule below.
                            isHojoField = true;
                            break;
                        default:
                            break;
                    }
                    // This break leaves the foreach; the breaks inside the switch above only leave
                    // the switch.
                    break;
                }
            }
            switch (ID_)
            {
                case "KOA025":
                    // Other KOA025 fields are checked on every row; the six marked fields only
                    // when the filer is 白色.
                    if (!isHojoField)
                    { return true; }
                    return Table_KKIHON.GetAoSiroKubun(_dataManager) == Table_KKIHON.AoSiro.白色;
                case "KOE070":
                case "KOE100":
                case "HSZ900":
                    if (seq != "")
                    { return row_.Table.TableName.Substring(6, row_.Table.TableName.Length - 6) == seq; }
                    else
                    { return true; }
                default:
                    break;
            }
            // IDs without a rule here check every row.
            return true;
        }
        /// <summary>
        /// 明細フィールドのビジネスルール
        /// </summary>
        /// <param name="detail_">チェック対象項目</param>
        /// <param name="row_">対象データ行</param>
        /// <returns></returns>
        private void ChangeDetailItem(ref Detail detail_, DataRow row_)
        {
            // Every listed field is examined, so if several of the fields below appear, the last
            // match decides Required.
            foreach (string field in detail_.Fields.Split(';'))
            {
                switch (field)
                {
                    case "KKIHON_T_1_5_1":
                    case "KKIHON_T_1_5_3":
                        // These two fields are required unless KKIHON_T_1_2_2 holds 住所地で申告; the
                        // _1_9_ pair below takes the opposite setting, so one pair or the other is
                        // required.
                        detail_.Required = (_dataManager["KKIHON_T_1_2_2"].S == "住所地で申告") ? STargets.OFF : STargets.ON;
                        break;
                    case "KKIHON_T_1_9_1":
                    case "KKIHON_T_1_9_3":
                        detail_.Required = (_dataManager["KKIHON_T_1_2_2"].S == "住所地で申告") ? STargets.ON : STargets.OFF;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 複数データ入力が可能なフォームで
        /// 関連する行セットを取得する
        /// </summary>
        /// <param name="ID_">申告書ID</param>
        /// <returns></returns>
        private Dictionary<string, DataRow[]> GetSeqRows(string ID_)
        {
            // Maps a table name to its rows; empty when no table matches.
            Dictionary<string, DataRow[]> rtnRow = new Dictionary<string, DataRow[]>();
            List<string> sekiSeqList = new List<string>();
            // Some forms draw their rows from another form's table, e.g. both KOC082 and KOC112
            // read table KOC1141.
            switch (ID_)
            {
                case "KOA070":
                    sekiSeqList.Add("KOA0901");
                    break;
                case "KOC082":
                case "KOC112":
                    sekiSeqList.Add("KOC1141");
                    break;
                case "KOE050":
                    sekiSeqList.Add("KOB5601");
                    break;
                case "KOA112":
                    sekiSeqList.Add("KOA2131");
                    break;
                case "KOA122":
                    sekiSeqList.Add("KOA2431");
                    break;
                case "KOA131":
                    sekiSeqList.Add("KOA2221");
                    break;
                case "KOA132":
                    sekiSeqList.Add("KOA2231");
                    break;
                default:
                    break;
            }

            // Only a mapped form uses the fixed table list; every other ID falls to the name
            // search below.
            if (sekiSeqList.Count > 0)
            {
                foreach (string t in sekiSeqList)
                {
                    // A mapped table that is absent from the DataSet is skipped, which can leave
                    // the result empty.
                    if (_dataManager.T.Tables.IndexOf(t) >= 0)
                    { rtnRow.Add(t, _dataManager.T.Tables[t].Select("", "VIEWIDX")); }
                }
            }
            else
            {
                // Without a mapping, every table whose name contains ID_ as a substring is
                // included, e.g. KOE0701 and KOE0702 for KOE070.
                foreach (DataTable dt in _dataManager.T.Tables)
                {
                    if (dt.TableName.Contains(ID_))
                    { rtnRow.Add(dt.TableName, dt.Select("", "VIEWIDX")); }
                }
            }
            return rtnRow;
        }
        /// <summary>
        /// 複数データ入力が可能なフォームで
        /// 関連する行セットを取得する
        /// </summary>
        /// <param name="ID_">申告書ID</param>
        /// <param name="row_">現在参照しているデータテーブルの行</param>
        /// <returns>Dictionary(key:本表_1_1_1 , row:対象行)</returns>
        private Dictionary<string, DataRow> GetDatas(string ID_, DataRow row_)
        {
            // Holds exactly one entry, keyed by the row's own table name.
            Dictionary<string, DataRow> rtnRow = new Dictionary<string, DataRow>();
            try
            {
                rtnRow.Add(row_.Table.TableName, row_);
            }
            catch (Exception ex)
            {
                // The exception is passed on to the caller.
                throw (ex);
            }

            return rtnRow;
        }

        /// <summary>
        /// 個別SchemaCheck処理完了後 エラー一覧を表示
        /// </summary>
        /// <param name="isReCalc_"></param>
        /// <param name="errorList_"></param>
        private void AfterExecuteProcess(bool isReCalc_, SchemaErrorClass[] errorList_)
        {
            //計算が必要なら再計算
            if (isReCalc_)
            {
                // Events are switched off while CalculateMain recalculates everything, then back
                // on before the child windows are redrawn with the new values.
                _dataManager.InvokeEvent = false;
                CalculateMain.AllExecute(_dataManager, new EventArgs());
                _dataManager.InvokeEvent = true;
                RedrawMDIChildren();
            }

            //元に戻しキーだし
            string targetKey = "";
            string targetText = "";
            // Picks up the KESSAN or SYUSHI tab setting; if both appear, the later one in the list
            // wins.
            foreach (TabPageSetting tps in _schemaClass.ErrorTabPages)
            {
                if (tps.Key == "KESSAN" || tps.Key == "SYUSHI")
                {
                    targetKey = tps.Key;
                    targetText = tps.DspText;
                }
            }

            //もし集計・決算が入れ代わった場合、入替後の集計・決算を書き戻し
            foreach (UltraTab ut in ucSchemaError.tabControlSchema.Tabs)
            {
                // Only the first KESSAN or SYUSHI tab in the control is rewritten with the key and
                // text found above.
                if (ut.Key == "KESSAN" || ut.Key == "SYUSHI")
                {
                    ut.Key = targetKey;
                    ut.Text = targetText;
                    break;
                }
            }
            // The new errors are loaded into the pane after the tab relabel.
            ucSchemaError.SetErrorList(errorList_);


            //エラー無しの場合処理無し
            if (errorList_.Length <= 0)
            {
                // With an empty list the check pane is forced closed and message M129 is shown.
                UtilityDockMan.SchemaCheckPaneForceOpenClose(this.ultraDockManager1, false);
                messageManagerLambda.MessageShow("M129");

            }
            else//エラーが有った場合画面リサイズ
            {
                UtilityDockMan.SchemaCheckPaneForceOpenClose(this.ultraDockManager1, true);
                //ペインが画面（鬼マスターで高さが1600等）を超えて下の表示されない箇所が出来る為サイズ調整
                Size tempSize = UtilityDockMan.GetSchemaCheckDockAreaPane(this.ultraDockManager1).Size;
                // The height goes up one pixel and back, so the pane ends at its original size;
                // the two assignments are the resize the note above relies on.
                tempSize.Height += 1;
                UtilityDockMan.GetSchemaCheckDockAreaPane(this.ultraDockManager1).Size = tempSize;
                tempSize.Height -= 1;
                UtilityDockMan.GetSchemaCheckDockAreaPane(this.ultraDockManager1).Size = tempSize;

                messageManagerLambda.MessageShow("M131");//エラーが存在します。ｱﾗｰﾄﾘｽﾄﾍﾟｲﾝを確認して下さい
            }
        }
        #endregion
        #region 明細入力画面でのMDIChild設定処理

        /// <summary>
        /// Mdi系の処理
        /// </summary>
        /// <param name="mdi_"></param>
        /// <param name="id_"></param>
        /// <param name="kubun_"></param>
        /// <param name="text_"></param>
        private void SettingMdi(FormMDIBase mdi_, string id_, string kubun_, string text_)
        {
            // Layout stays suspended for the whole setup and resumes only at the end.
            mdi_.SuspendLayout();
            //DPI対応処理(DPI100表示でTitleHeightが変動するため、暫定対応)
            try
            {
                // At any DPI other than 96, the listed forms have tabControl1 undocked before
                // setup and docked to Fill again after Show; exceptions from the cast or the DPI
                // lookup are swallowed.
                if (ControlsManager.GetInstance().DPI != 96)
                {
                    switch (id_)
                    {
                        case "KKIHON":
                            ((Table_KKIHON)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.None;
                            break;
                        case "KZTMP1":
                            ((Table_KZTMP1)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.None;
                            break;
                        case "KZTMP2":
                            ((Table_KZTMP2)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.None;
                            break;
                        case "KOC050":
                            ((Table_KOC050)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.None;
                            break;
                        case "KOC051":
                            ((Table_KOC051)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.None;
                            break;
                        case "KOC052":
                            ((Table_KOC052)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.None;
                            break;
                        case "KOF010":
                            ((Table_KOF010)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.None;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }

            mdi_.ControlScroll();
            // The name joins form ID and category, e.g. KOA210_KESSAN.
            mdi_.Name = id_ + "_" + kubun_;
            mdi_.Text = text_;
            // MdiParent makes the form a child of this window, which therefore has to be an MDI
            // container.
            mdi_.MdiParent = this;
            // Child forms report through messageManagerKobetu rather than messageManagerLambda,
            // which this window uses for the check results.
            mdi_.MessageMan = messageManagerKobetu;

            //イベント登録
            mdi_.ChangeOverWriteState += base.ChangeOverWriteState;
            mdi_.ChangeSelectComboBox += ChangeSelectComboBox;
            mdi_.ChangeRowEditState += ChangeRowEditState;
            mdi_.ChangeCellEditState += base.ChangeCellEditState;
            mdi_.ChangeSaveState += base.ChangeSaveState;
            mdi_.ChangePageState += base.ChangePageState;
            mdi_.KeyDown += new KeyEventHandler(mdi_KeyDown);

            //このタイミングでタイトルバーアイコン設定
            switch (kubun_)
            {
                // SYUSHI shares the Kessan icon, and any unlisted category gets the Shinkoku icon.
                case "KIHON":
                    mdi_.Icon = Properties.Resources.Kihon;
                    break;
                case "SINKOKU":
                    mdi_.Icon = Properties.Resources.Shinkoku;
                    break;
                case "KESSAN":
                    mdi_.Icon = Properties.Resources.Kessan;
                    break;
                case "SYUSHI":
                    mdi_.Icon = Properties.Resources.Kessan;
                    break;
                case "KEISAN":
                    mdi_.Icon = Properties.Resources.Keisan;
                    break;
                case "DENSHI":
                    mdi_.Icon = Properties.Resources.Denshi;
                    break;
                case "SONOTA":
                    mdi_.Icon = Properties.Resources.Sonota;
                    break;
                default:
                    mdi_.Icon = Properties.Resources.Shinkoku;
                    break;
            }

            // The form is shown before its color and context menu are applied and before the DPI
            // re-dock below.
            mdi_.Show();
            // The calculated-cell color comes from the saved configuration setting.
            mdi_.CalcColor = configManager.Setting.ColorIndex;            
            mdi_.SetContextMenuStrip(this.contextMenuStrip1);

            //DPI対応処理(DPI100表示でTitleHeightが変動するため、暫定対応)
            try
            {
                if (ControlsManager.GetInstance().DPI != 96)
                {
                    switch (id_)
                    {
                        case "KKIHON":
                            ((Table_KKIHON)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                            break;
                        case "KZTMP1":
                            ((Table_KZTMP1)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                            break;
                        case "KZTMP2":
                            ((Table_KZTMP2)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                            break;
                        case "KOC050":
                            ((Table_KOC050)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                            break;
                        case "KOC051":
                            ((Table_KOC051)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                            break;
                        case "KOC052":
                            ((Table_KOC052)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                            break;
                        case "KOF010":
                            ((Table_KOF010)mdi_).tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }

            mdi_.ResumeLayout();
            // Activation comes last, after layout has resumed.
            mdi_.Activate();
        }


        #endregion
    }
}
