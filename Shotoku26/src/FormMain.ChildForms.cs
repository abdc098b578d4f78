/*
 * Builds, opens and navigates the MDI child table screens of the main form, keyed by a screen ID
 * plus a kubun joined with an underscore. Requests come from the menu key (TyouhyouShow), from
 * startup (ShowKihonJohoTable) and from the schema error panel (TyohyoOpen); all of them go
 * through MakeMdiChild, which either activates an already open screen or creates one with
 * GetMdiChildInstance. SchemaMapFileLoad fills _schemaClass and _schemaIkkatsu and wires the error
 * panel's callbacks. ShowKihonJohoTable and the DCHECK screen read _schemaClass and fall back when
 * it is null. Every form shares the one _dataManager.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;


namespace Hand.Fendevio.Shotoku26
{
    public partial class FormMain : FormMainBase
    {
        #region イベント メソッド

        /// <summary>
        /// Column setup for the data list is handed to FormOpen.DataColumnInitialize, with true
        /// passed as its second argument.
        /// </summary>
        private void formZeirishiIkkatu_DataListColumnSet(UserControlDataList dataList_, bool checkUse_)
        {
            FormOpen.DataColumnInitialize(dataList_, true);
        }

        private void ActiveChildRedraw()
        {
            // ActiveMdiChild is null when no child is open; the type test then fails and nothing
            // is redrawn.
            if (ActiveMdiChild is FormMDIBase)
            {
                FormMDIBase table = (FormMDIBase)ActiveMdiChild;
                // For an MDI child, Parent is the MdiClient area and its Parent is the main form.
                // The redraw request therefore goes to the form that hosts the children, and only
                // when that host is a FormMainBase.
                if (table.Parent.Parent is FormMainBase)
                {
                    ((FormMainBase)(table.Parent.Parent)).RedrawMDIChildren();
                }
            }
        }
        #endregion

        #region パブリック メソッド
        public override void TyouhyouShow(string Key_, string Text_)
        {
            // Only keys that contain one of these seven underscore-prefixed markers open a screen;
            // any other key is ignored without a message. Because each marker begins with '_', a
            // matching key always splits into at least two parts.
            if (Key_.IndexOf("_KIHON") >= 0 || Key_.IndexOf("_SINKOKU") >= 0 ||
                    Key_.IndexOf("_SYUSHI") >= 0 || Key_.IndexOf("_KESSAN") >= 0 ||
                    Key_.IndexOf("_KEISAN") >= 0 || Key_.IndexOf("_DENSHI") >= 0 || Key_.IndexOf("_SONOTA") >= 0)
            {
                // The part before the first underscore is the screen ID and the part after it is
                // the kubun, so "KOA011_SINKOKU" opens KOA011 under kubun SINKOKU. Any further
                // parts are ignored.
                string[] keyParts = Key_.Split('_');
                this.MakeMdiChild(keyParts[0], keyParts[1], Text_);
            }
        }
        #endregion

        #region protected メソッド

        /// <summary>
        /// Rebuilds both static stores in ShotokuUtility on each call, replacing their earlier
        /// contents, and then opens the basic-information screen. The stores have to exist before
        /// any screen that reads default value types or copy rows is used.
        /// </summary>
        protected override void ShowKihonJohoTable()
        {
            // コピー元記憶域
            ShotokuUtility.CopyRows = new Dictionary<string,ListCell<CopyCell>>();
            // デフォルト値記憶域を作成する
            ShotokuUtility.DefaultValueTypes = new Dictionary<string, ListValueType<DefaultValueType>>();

            // 事前に必要最低限のデータを作成しておく
            {
                // These two screens are handled in GetMdiChildInstance, so fm below is never null
                // for them. The codes are distinct and the dictionaries are new, so the Add calls
                // cannot fail on a duplicate key.
                string[] funcCodes = { "TEA060", "KOB073" };
                foreach (string functionCode in funcCodes)
                {
                    ListValueType<DefaultValueType> list = new ListValueType<DefaultValueType>();
                    // A temporary, never-shown instance of the screen is created only to read the
                    // value type of each cell. ControlScroll is called on it before any cell is
                    // read.
                    FormMDIBase fm = this.GetMdiChildInstance(functionCode);
                    fm.ControlScroll();

                    // デフォルト値用記憶域
                    foreach (string fieldNo in ShotokuUtility.GetRowFieldNo(functionCode, ShotokuUtility.GetFirstElm3(functionCode)))
                    {
                        // Pairs each row field number with the value type of the matching cell on
                        // the temporary form.
                        list.Add(new DefaultValueType(fieldNo, fm.GetCell(fieldNo).ValueType));
                    }
                    // The form is disposed only after all value types have been copied into the
                    // list, so the stored list does not depend on the disposed form.
                    fm.Dispose();
                    ShotokuUtility.DefaultValueTypes.Add(functionCode, list);

                    // コピー元用記憶域
                    ShotokuUtility.CopyRows.Add(functionCode, null);
                }
            }

            // _schemaClass stays null when SchemaMapFileLoad found no schema; the tab renaming is
            // then skipped and the basic screen still opens.
            if (_schemaClass != null)
            {
                foreach (TabPageSetting setting in _schemaClass.ErrorTabPages)
                {
                    // Whichever of the two keys a tab page holds, it is rewritten from the current
                    // value of X_KKIHON_T_1_23_1.
                    if ((setting.Key == "KESSAN") || (setting.Key == "SYUSHI"))
                    {
                        // 申告書によって[青色決算書][収支内訳書]の名前を切り替える
                        if (_dataManager["X_KKIHON_T_1_23_1"].I == 0)
                        {
                            setting.Key = "KESSAN";
                            setting.DspText = "青色決算書";
                        }
                        else if (_dataManager["X_KKIHON_T_1_23_1"].I == 1)
                        {
                            setting.Key = "SYUSHI";
                            setting.DspText = "収支内訳書";
                        }
                    }
                }
            }
            this.MakeMdiChild("KKIHON", "KIHON", "基本情報");

        }

        /// <summary>
        /// The screen key is id_ + "_" + kubun_. If a screen with that key is already open it is
        /// only activated, and none of the per-ID handling below runs again.
        /// </summary>
        protected override void MakeMdiChild(string id_, string kubun_, string text_)
        {
            FormMDIBase fm = null;
            if (!this.IsMdiChildExistence(id_ + "_" + kubun_))
            {
                // Returns null for IDs that GetMdiChildInstance does not map, DCHECK among them,
                // so such IDs register no MDI form.
                fm = GetMdiChildInstance(id_);

                switch (id_)
                {
                    // The cast relies on GetMdiChildInstance returning a Table_KZKIHO for this ID;
                    // that screen receives the main form's message manager.
                    case "KZKIHO":
                        (fm as Table_KZKIHO).MessageManagerLambda = this.messageManagerLambda;
                        break;
                    case "KOA211":
                    case "KOA212":
                    case "KOA213":
                    case "KOA214":
                        // The KOA1xx and KOA2xx screens keep their menu text but get a category
                        // prefix. For example, KOA211 with text "X" is titled "一般用(X)".
                        text_ = "一般用(" + text_ + ")";
                        break;
                    case "KOA241":
                    case "KOA242":
                    case "KOA243":
                    case "KOA244":
                        text_ = "農業所得用(" + text_ + ")";
                        break;
                    case "KOA221":
                    case "KOA222":
                    case "KOA223":
                    case "KOA224":
                        text_ = "不動産所得用(" + text_ + ")";
                        break;
                    case "KOA111":
                    case "KOA112":
                        text_ = "一般用(" + text_ + ")";
                        break;
                    case "KOA121":
                    case "KOA122":
                        text_ = "農業所得用(" + text_ + ")";
                        break;
                    case "KOA131":
                    case "KOA132":
                        text_ = "不動産所得用(" + text_ + ")";
                        break;
                    case "KOB560":
                        // Opening KOB560 closes the KOE050 screen under DENSHI, and opening KOE050
                        // closes the KOB560 screen under KEISAN, so opening either one through
                        // this method closes the other.
                        base.ChildFormClose("KOE050_DENSHI");
                        break;
                    case "KOE050":
                        ChildFormClose("KOB560_KEISAN");
                        break;
                    // DCHECK runs a modal schema check instead of opening a child. No form is ever
                    // registered under this key, so the existence check never finds one and the
                    // dialog appears again on each request.
                    case "DCHECK":
                        //データに含まれているスキーマチェックを行う
                        if (_schemaClass != null)
                        {
                            // The using block disposes the dialog once ShowDialog returns, whether
                            // the user closed it normally or not.
                            using (FormSchemaCheck check = new FormSchemaCheck(_schemaClass, _dataManager, _schemaIkkatsu))
                            {
                                // メインメニュー経由で一括確認を行ったときは、メインメニュー画面上のグループボタンを非表示にして
                                // エラー表示画面上からグループ切り替えができないようにする
                                check.IsgroupBoxVisible = false;
                                // IsSizeChange is set to true for the dialog before it is shown.
                                check.IsSizeChange = true;
                                check.ShowDialog();
                            }
                        }
                        else
                        {
                            // Without a loaded schema the check cannot run, so message M126 is
                            // shown with the schema load error text.
                            this.messageManagerLambda.MessageShow("M126", schemaCheckLoadErrorMessage);
                        }
                        break;
                }
                // fm is still null for unknown IDs and for DCHECK, so no empty child is registered
                // for them.
                if (fm != null)
                {
                    this.SettingMdi(fm, id_, kubun_, text_);
                }
            }
            else
            {
                ActivateMdi(id_ + "_" + kubun_);
            }
        }

        /// <summary>
        /// Maps a screen ID to a new table form that uses the shared _dataManager. Unknown IDs
        /// return null, and callers must test for that. Most cases build the class whose name ends
        /// in the ID itself; MEMO00 builds Table_MEMO. The instance is not shown or registered
        /// here; MakeMdiChild and ShowKihonJohoTable do that.
        /// </summary>
        private FormMDIBase GetMdiChildInstance(string id_)
        {
            FormMDIBase fm = null;
            switch (id_)
            {
                case "KKIHON":
                    fm = new Table_KKIHON(_dataManager);
                    break;
                case "KZKIHO":
                    fm = new Table_KZKIHO(_dataManager);
                    break;
                case "KZDAIS":
                    fm = new Table_KZDAIS(_dataManager);
                    break;
                case "KZTMP1":
                    fm = new Table_KZTMP1(_dataManager);
                    break;
                case "KZTMP2":
                    fm = new Table_KZTMP2(_dataManager);
                    break;
                case "KOA011":
                    fm = new Table_KOA011(_dataManager);
                    break;
                case "KOA012":
                    fm = new Table_KOA012(_dataManager);
                    break;
                case "KOA013":
                    fm = new Table_KOA013(_dataManager);
                    break;
                case "KOA021":
                    fm = new Table_KOA021(_dataManager);
                    break;
                case "KOA022":
                    fm = new Table_KOA022(_dataManager);
                    break;
                case "KOA023":
                    fm = new Table_KOA023(_dataManager);
                    break;
                case "KOA024":
                    fm = new Table_KOA024(_dataManager);
                    break;
                case "KOA025":
                    fm = new Table_KOA025(_dataManager);
                    break;
                case "KOA026":
                    fm = new Table_KOA026(_dataManager);
                    break;
                case "KOA027":
                    fm = new Table_KOA027(_dataManager);
                    break;
                case "KOA028":
                    fm = new Table_KOA028(_dataManager);
                    break;
                case "KOA128":
                    fm = new Table_KOA128(_dataManager);
                    break;
                case "KOA029":
                    fm = new Table_KOA029(_dataManager);
                    break;
                case "KOA080":
                    fm = new Table_KOA080(_dataManager);
                    break;

                case "KOA211":
                    fm = new Table_KOA211(_dataManager); // 一
                    break;
                case "KOA212":
                    fm = new Table_KOA212(_dataManager); // 一
                    break;
                case "KOA213":
                    fm = new Table_KOA213(_dataManager); // 一
                    break;
                case "KOA214":
                    fm = new Table_KOA214(_dataManager); // 一
                    break;
                case "KOA241":
                    fm = new Table_KOA241(_dataManager); // 農
                    break;
                case "KOA242":
                    fm = new Table_KOA242(_dataManager); // 農
                    break;
                case "KOA243":
                    fm = new Table_KOA243(_dataManager); // 農
                    break;
                case "KOA244":
                    fm = new Table_KOA244(_dataManager); // 農
                    break;
                case "KOA221":
                    fm = new Table_KOA221(_dataManager); // 不
                    break;
                case "KOA222":
                    fm = new Table_KOA222(_dataManager); // 不
                    break;
                case "KOA223":
                    fm = new Table_KOA223(_dataManager); // 不
                    break;
                case "KOA224":
                    fm = new Table_KOA224(_dataManager); // 不
                    break;

                case "KOA111":
                    fm = new Table_KOA111(_dataManager);
                    break;
                case "KOA112":
                    fm = new Table_KOA112(_dataManager);
                    break;
                case "KOA121":
                    fm = new Table_KOA121(_dataManager);
                    break;
                case "KOA122":
                    fm = new Table_KOA122(_dataManager);
                    break;
                case "KOA131":
                    fm = new Table_KOA131(_dataManager);
                    break;
                case "KOA132":
                    fm = new Table_KOA132(_dataManager);
                    break;

                case "KOB060":
                    fm = new Table_KOB060(_dataManager);
                    break;
                case "KOB560":
                    fm = new Table_KOB560(_dataManager);
                    break;
                case "KOB050":
                    fm = new Table_KOB050(_dataManager);
                    break;
                case "KOB010":
                    fm = new Table_KOB010(_dataManager);
                    break;
                case "KOB131":
                    fm = new Table_KOB131(_dataManager);
                    break;
                case "KOB133":
                    fm = new Table_KOB133(_dataManager);
                    break;
                case "KOB132":
                    fm = new Table_KOB132(_dataManager);
                    break;
                case "KOB200":
                    fm = new Table_KOB200(_dataManager);
                    break;
                case "KOB920":
                    fm = new Table_KOB920(_dataManager);
                    break;
                case "KOB930":
                    fm = new Table_KOB930(_dataManager);
                    break;
                case "KOB100":
                    fm = new Table_KOB100(_dataManager);
                    break;

                case "KOC081":
                    fm = new Table_KOC081(_dataManager);
                    break;
                case "KOC082":
                    fm = new Table_KOC082(_dataManager);
                    break;
                case "KOC111":
                    fm = new Table_KOC111(_dataManager);
                    break;
                case "KOC112":
                    fm = new Table_KOC112(_dataManager);
                    break;
                case "KOA090":
                    fm = new Table_KOA090(_dataManager);
                    break;
                case "KOA070":
                    fm = new Table_KOA070(_dataManager);
                    break;
                case "KOC050":
                    fm = new Table_KOC050(_dataManager);
                    break;
                case "KOC051":
                    fm = new Table_KOC051(_dataManager);
                    break;
                case "KOC052":
                    fm = new Table_KOC052(_dataManager);
                    break;
                case "KOS021":
                    fm = new Table_KOS021(_dataManager);
                    break;
                case "KOS022":
                    fm = new Table_KOS022(_dataManager);
                    break;
                case "KOB550":
                    fm = new Table_KOB550(_dataManager);
                    break;
                case "KOA050":
                    fm = new Table_KOA050(_dataManager);
                    break;
                case "KOA055":
                    fm = new Table_KOA055(_dataManager);
                    break;
                case "KOB071":// No.648
                    fm = new Table_KOB071(_dataManager);
                    break;
                case "KOB072":
                    fm = new Table_KOB072(_dataManager);
                    break;
                case "KOB073":
                    fm = new Table_KOB073(_dataManager);
                    break;
                case "KOC020":
                    fm = new Table_KOC020(_dataManager);
                    break;
                case "KOC021":
                    fm = new Table_KOC021(_dataManager);
                    break;
                case "KOC022":
                    fm = new Table_KOC022(_dataManager);
                    break;

                case "DKIHON":
                    fm = new Table_DKIHON(_dataManager);
                    break;

                case "TEA060":
                    fm = new Table_TEA060(_dataManager);
                    break;

                case "KOE010":
                    fm = new Table_KOE010(_dataManager);
                    break;
                case "KOE020":
                    fm = new Table_KOE020(_dataManager);
                    break;
                case "KOE030":
                    fm = new Table_KOE030(_dataManager);
                    break;
                case "KOE040":
                    fm = new Table_KOE040(_dataManager);
                    break;
                case "KOE050":
                    fm = new Table_KOE050(_dataManager);
                    break;
                case "KOE060":
                    fm = new Table_KOE060(_dataManager);
                    break;

                case "KOE070":
                    fm = new Table_KOE070(_dataManager);
                    break;
                case "KOE080":
                    fm = new Table_KOE080(_dataManager);
                    break;
                case "KOE090":
                    fm = new Table_KOE090(_dataManager);
                    break;
                case "KOE100":
                    fm = new Table_KOE100(_dataManager);
                    break;

                case "KOE999":
                    fm = new Table_KOE999(_dataManager);
                    break;

                case "KOF010":
                    fm = new Table_KOF010(_dataManager);
                    break;
                case "KOF020":
                    fm = new Table_KOF020(_dataManager);
                    break;
                case "KOF030":
                    fm = new Table_KOF030(_dataManager);
                    break;

                case "HSZ900":
                    fm = new Table_HSZ900(_dataManager);
                    break;

                case "MEMO00":
                    fm = new Table_MEMO(_dataManager);
                    break;
            }
            return fm;
        }

        /// <summary>
        /// Follows the same open-or-activate pattern as MakeMdiChild but with its own ID table,
        /// which includes the Debug variants of some KOA screens. It does no title prefixing or
        /// other per-ID work. Because the key format is the same, an already open normal screen
        /// with the same ID and kubun is activated instead of creating a debug one.
        /// </summary>
        protected void MakeMdiChildDebug(string id_, string kubun_, string text_)
        {
            FormMDIBase fm = null;
            if (!this.IsMdiChildExistence(id_ + "_" + kubun_))
            {
                switch (id_)
                {
                    case "KOA213":
                        fm = new Table_KOA213Debug(_dataManager);
                        break;
                    case "KOA243":
                        fm = new Table_KOA243Debug(_dataManager);
                        break;
                    case "KOA223":
                        fm = new Table_KOA223Debug(_dataManager);
                        break;
                    case "KOA112":
                        fm = new Table_KOA112Debug(_dataManager);
                        break;
                    case "KOA122":
                        fm = new Table_KOA122Debug(_dataManager);
                        break;
                    case "KOA132":
                        fm = new Table_KOA132Debug(_dataManager);
                        break;

                    case "KODE01":
                        fm = new Table_KODE01(_dataManager);
                        break;
                    case "KODE02":
                        fm = new Table_KODE02(_dataManager);
                        break;
                    case "KODE03":
                        fm = new Table_KODE03(_dataManager);
                        break;
                    case "KODE04":
                        fm = new Table_KODE04(_dataManager);
                        break;
                    case "KODE05":
                        fm = new Table_KODE05(_dataManager);
                        break;
                    case "KODE06":
                        fm = new Table_KODE06(_dataManager);
                        break;
                    case "KODE07":
                        fm = new Table_KODE07(_dataManager);
                        break;
                    case "KODE08":
                        fm = new Table_KODE08(_dataManager);
                        break;
                    case "KODE91":
                        fm = new Table_KODE91(_dataManager);
                        break;
                    case "KODE09":
                        fm = new Table_KODE09(_dataManager);
                        break;
                    case "KOF030":
                        fm = new Table_KOF030(_dataManager);
                        break;

                    case "KODE10":
                        fm = new Table_KODE10(_dataManager);
                        break;

                    case "HSZ900":
                        fm = new Table_HSZ900(_dataManager);
                        break;

                    case "KOB240":
                        fm = new Table_KOB240(_dataManager);
                        break;
                }
                // An ID outside this table leaves fm null, and the request does nothing.
                if (fm != null)
                {
                    this.SettingMdi(fm, id_, kubun_, text_);
                }
            }
            else
            {
                this.ActivateMdi(id_ + "_" + kubun_);
            }
        }

        #region ツールバー処理
        /// <summary>
        /// The base toolbar settings are saved first, then the schema error grid layout. This is
        /// the counterpart of the GridSettingLoad call in SchemaMapFileLoad.
        /// </summary>
        protected override void ToolbarSettingSave()
        {
            // 通常のツールバーの処理を行う
            base.ToolbarSettingSave();
            ucSchemaError.GridSettingSave();
        }
        #endregion // ツールバー処理

        #region スキーマチェック

        protected override void SetTooltipEnabled()
        {
            base.SetTooltipEnabled();
            // The schema error panel follows the same tooltip setting as the rest of the main
            // form.
            ucSchemaError.SetTooltipEnable(configManager.Setting.IsTooltipShow);
        }

        /// <summary>
        /// Loads the schema check definition for the current data and wires it to the form. Returns
        /// true only when a schema was found. Exceptions are rethrown unchanged with their stack,
        /// so the caller has to handle them.
        /// </summary>
        protected override bool SchemaMapFileLoad()
        {
            try
            {
                _schemaClass = SchemaUtility.GetSchemaCheckClass(this._dataManager);
                if (_schemaClass != null)
                {
                    // The batch checker gets the schema, the shared data and the report tree. Its
                    // callbacks below let it reach the open forms and the data without knowing
                    // FormMain.
                    _schemaIkkatsu = new SchemaIkkatsuCheck(
                       _schemaClass, _dataManager, this.TreeTyohyo);

                    // コールバック
                    _schemaIkkatsu.TyohyoKobetuCheck += TyohyoKobetuCheck;
                    _schemaIkkatsu.GetForm += GetForm;
                    _schemaIkkatsu.RowKobetuCheck += RowKobetuCheck;
                    _schemaIkkatsu.ChangeDetailItem += ChangeDetailItem;
                    _schemaIkkatsu.GetSeqRows += GetSeqRows;
                    _schemaIkkatsu.GetDatas += GetDatas;
                    _schemaIkkatsu.AfterExecute += AfterExecuteProcess;

                    // The error panel receives the message manager and the batch checker, and its
                    // tab pages come from the schema's ErrorTabPages. ShowKihonJohoTable later
                    // renames the KESSAN/SYUSHI tab setting from the same collection.
                    ucSchemaError.MessageMan = messageManagerLambda;
                    ucSchemaError.IkkatsuCheck = _schemaIkkatsu;
                    ucSchemaError.SetTabPageSetting(_schemaClass.ErrorTabPages.ToArray());
                    ucSchemaError.TyohyoOpen += TyohyoOpen;
                    ucSchemaError.SetCellValue += SetCellValue;
                    ucSchemaError.SchemaErrorDockClose += base.SchemaErrorDockClose;

                    // The saved grid layout is applied only after the panel has been wired, and
                    // only when a schema exists.
                    ucSchemaError.GridSettingLoad();
                }
                return (_schemaClass != null);
            }
            catch (Exception)
            {
                // 例外はスローする
                throw;
            }
        }

        /// <summary>
        /// Opens the screen that an error entry points to and moves to its field. It first checks
        /// that the screen and every menu ancestor of it are visible and usable; if any is not, it
        /// returns without opening anything.
        /// </summary>
        private void TyohyoOpen(string ID_, string kubun_, string text_,
                                            string fieldNo_, int viewidx_)
        {
            // 親メニューから見てメニュー内に明細票があるか調べる
            string strKanzenid = ID_;
            // 念のため
            string strKubun_ = kubun_;
            // strKey starts as the requested screen's own toolbar key and then takes the key of
            // each parent as the loop climbs the menu tree.
            string strKey = ID_ + "_" + kubun_;
            System.Data.DataRow[] rows;
            do
            {
                // Only VISIBLE = 'true' rows count, and only the first matching row is used. A
                // missing or hidden menu entry at any level ends the method.
                rows = _dataManager.T.Tables["MainMenu"].Select("ID = '" + strKanzenid + "' AND KUBUN = '" + strKubun_ + "' AND VISIBLE = 'true'");
                if (rows.Length <= 0)
                    return;

                // 個別指定されて表示/非表示設定者対策
                if (Toolbars.Tools[strKey].SharedProps.Visible == false ||
                    Toolbars.Tools[strKey].SharedProps.Enabled == false)
                {
                    // A screen that is reachable in the menu table but whose toolbar tool has been
                    // hidden or disabled individually is not opened either.
                    return;
                }

                // Moves one level up to the parent's ID and kubun. The loop stops once a row's
                // PARENT_ID is empty, which marks the top of the menu tree.
                strKanzenid = rows[0]["PARENT_ID"].ToString();
                strKubun_ = rows[0]["PARENT_KUBUN"].ToString();

                strKey = strKanzenid + "_" + strKubun_;

            } while (strKanzenid != "");

            // fm below is read from ActiveMdiChild, so this relies on MakeMdiChild leaving the
            // newly created or reactivated screen active.
            MakeMdiChild(ID_, kubun_, text_);
            // A viewidx_ of 0 means a field on the main part of the screen; any other value is a
            // 1-based row in a detail table.
            if (viewidx_ == 0)
            {
                FormMDIBase fm = this.ActiveMdiChild as FormMDIBase;
                switch (ID_)
                {
                    // A fieldNo_ that does not start with "X_" selects the tab given by its third
                    // underscore-separated part minus one, so a third part of "3" selects tab 2. A
                    // fieldNo_ that starts with "X_" selects the first tab.
                    case "KKIHON":
                        (fm as Table_KKIHON).tabControl1.SelectedIndex = !fieldNo_.StartsWith("X_")
                            ? Convert.ToInt32(fieldNo_.Split('_')[2]) - 1
                            : 0;
                        break;

                    // Third parts 1–2 go to tab 0, 3 to tab 1, 4–5 to tab 2 and 6–7 to tab 3. Any
                    // other value keeps the default of tab 0.
                    case "KZTMP1":
                    case "KZTMP2":
                        int[] tabIdx = { 0 };
                        switch (fieldNo_.Split('_')[2])
                        {
                            case "1":
                            case "2":
                                tabIdx[0] = 0;
                                break;
                            case "3":
                                tabIdx[0] = 1;
                                break;
                            case "4":
                            case "5":
                                tabIdx[0] = 2;
                                break;
                            case "6":
                            case "7":
                                tabIdx[0] = 3;
                                break;
                        }
                        if (ID_ == "KZTMP1")
                        {
                            (fm as Table_KZTMP1).tabControl1.SelectedIndex = tabIdx[0];
                            break;
                        }
                        else
                        {
                            (fm as Table_KZTMP2).tabControl1.SelectedIndex = tabIdx[0];
                            break;
                        }
                    case "KOA012":
                        // This screen has two tab controls. Third parts 3, 4, 5, 6, 8 and 9 select
                        // tabs 0–5 of tabControl1, and 1, 2 and 7 select tabs 0–2 of tabControl2.
                        // An unlisted value leaves both at -1, and no tab is changed.
                        int[] tabIdxKoa = { -1, -1 };
                        switch (fieldNo_.Split('_')[2])
                        {
                            case "3":
                                tabIdxKoa[0] = 0;
                                break;
                            case "4":
                                tabIdxKoa[0] = 1;
                                break;
                            case "5":
                                tabIdxKoa[0] = 2;
                                break;
                            case "6":
                                tabIdxKoa[0] = 3;
                                break;
                            case "8":
                                tabIdxKoa[0] = 4;
                                break;
                            case "9":
                                tabIdxKoa[0] = 5;
                                break;
                            case "1":
                                tabIdxKoa[1] = 0;
                                break;
                            case "2":
                                tabIdxKoa[1] = 1;
                                break;
                            case "7":
                                tabIdxKoa[1] = 2;
                                break;
                        }
                        if (tabIdxKoa[0] >= 0)
                        {
                            (fm as Table_KOA012).tabControl1.SelectedIndex = tabIdxKoa[0];
                        }
                        else if (tabIdxKoa[1] >= 0)
                        {
                            (fm as Table_KOA012).tabControl2.SelectedIndex = tabIdxKoa[1];
                        }
                        break;

                    case "KOA024":
                        // Third parts "1" to "9" select tabs 0 to 8. Any other value stays -1 and
                        // leaves the current tab unchanged.
                        int[] tabIdx24 = { -1 };
                        switch (fieldNo_.Split('_')[2])
                        {
                            case "1":
                                tabIdx24[0] = 0;
                                break;
                            case "2":
                                tabIdx24[0] = 1;
                                break;
                            case "3":
                                tabIdx24[0] = 2;
                                break;
                            case "4":
                                tabIdx24[0] = 3;
                                break;
                            case "5":
                                tabIdx24[0] = 4;
                                break;
                            case "6":
                                tabIdx24[0] = 5;
                                break;
                            case "7":
                                tabIdx24[0] = 6;
                                break;
                            case "8":
                                tabIdx24[0] = 7;
                                break;
                            case "9":
                                tabIdx24[0] = 8;
                                break;
                        }
                        if (tabIdx24[0] >= 0)
                        {
                            (fm as Table_KOA024).tabControl1.SelectedIndex = tabIdx24[0];
                        }
                        break;

                    case "KOC050":
                    case "KOC051":
                    case "KOC052":
                        // Third part 1 selects tab 0, 2–6 select tab 1, 7–10 select tab 2 and
                        // 11–14 select tab 3. Any other value falls back to tab 0. The same index
                        // is applied to whichever of the three screens is open.
                        int[] tabIdxKoc = { 0 };
                        switch (fieldNo_.Split('_')[2])
                        {
                            case "1":
                                tabIdxKoc[0] = 0;
                                break;
                            case "2":
                            case "3":
                            case "4":
                            case "5":
                            case "6":
                                tabIdxKoc[0] = 1;
                                break;
                            case "7":
                            case "8":
                            case "9":
                            case "10":
                                tabIdxKoc[0] = 2;
                                break;
                            case "11":
                            case "12":
                            case "13":
                            case "14":
                                tabIdxKoc[0] = 3;
                                break;
                        }
                        switch (ID_)
                        {
                            case "KOC050":
                                (fm as Table_KOC050).tabControl1.SelectedIndex = tabIdxKoc[0];
                                break;
                            case "KOC051":
                                (fm as Table_KOC051).tabControl1.SelectedIndex = tabIdxKoc[0];
                                break;
                            case "KOC052":
                                (fm as Table_KOC052).tabControl1.SelectedIndex = tabIdxKoc[0];
                                break;
                        }
                        break;
                }
                // The tab is switched before the move so that the target field is on the visible
                // page when MoveFieldNo scrolls to it.
                fm.MoveFieldNo(fieldNo_);
            }
            else
            {
                FormMDIBase fm = this.ActiveMdiChild as FormMDIBase;
                switch (ID_)
                {
                    case "HSZ900":
                        // For HSZ900, third parts "1" to "12" select tabs 0 to 11. Any other value
                        // leaves the current tab alone, and the row move below still runs.
                        int[] tabIdx = { -1 };
                        switch (fieldNo_.Split('_')[2])
                        {
                            case "1":
                                tabIdx[0] = 0;
                                break;
                            case "2":
                                tabIdx[0] = 1;
                                break;
                            case "3":
                                tabIdx[0] = 2;
                                break;
                            case "4":
                                tabIdx[0] = 3;
                                break;
                            case "5":
                                tabIdx[0] = 4;
                                break;
                            case "6":
                                tabIdx[0] = 5;
                                break;
                            case "7":
                                tabIdx[0] = 6;
                                break;
                            case "8":
                                tabIdx[0] = 7;
                                break;
                            case "9":
                                tabIdx[0] = 8;
                                break;
                            case "10":
                                tabIdx[0] = 9;
                                break;
                            case "11":
                                tabIdx[0] = 10;
                                break;
                            case "12":
                                tabIdx[0] = 11;
                                break;
                        }
                        if (tabIdx[0] >= 0)
                            (fm as Table_HSZ900).tabControl1.SelectedIndex = tabIdx[0];
                        break;
                }
                // The detail table name is the first and third parts of fieldNo_ joined with
                // nothing between them.
                string[] infos = fieldNo_.Split('_');
                // The row is moved to only when viewidx_ does not exceed that table's row count.
                // For example, with 5 rows, viewidx_ 3 moves to row index 2, while viewidx_ 6 does
                // nothing.
                if (viewidx_ <= _dataManager.T.Tables[infos[0] + infos[2]].Rows.Count)
                {
                    // 親明細部にスクロールして行番号も指定する
                    // この際の行番号は1始まりで表示されているため0はじまりに変換
                    fm.MoveFieldNo(fieldNo_, viewidx_ - 1);
                }
            }
        }

        /// <summary>
        /// 訂正箇所セル設定
        /// </summary>
        /// <param name="columnName_">列名</param>
        /// <param name="ID_">識別キーID</param>
        /// <param name="row_">行情報</param>
        /// <returns>指定された列名に対応する値</returns>
        /// <remarks>
        /// No.587 訂正箇所対応
        /// </remarks>
        private string SetCellValue(string columnName_,string ID_,DataRow row_ )
        {
            return "";
        }

        #endregion
        #endregion
    }
}
