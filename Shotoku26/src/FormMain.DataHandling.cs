/*
 * Part of the main income-tax return form that handles form data rather than layout.
 * DefaultValueSetProc compares the visible ID_KUBUN keys of a new and an old menu table and seeds
 * starting values only for forms that have just become visible. OldListMove moves names from a
 * legacy text list file into grid fields. The rest keeps the menus, info bar and blue/white
 * statement menus in step with the data, runs the cost import dialog with events paused, and
 * overrides row insert, delete, clear, copy and paste for three row-based forms, falling back to
 * the base behaviour for all others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System.IO;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 所得税申告書メインフォーム
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        #region データ処理部

        /// <summary>
        /// 初期値設定処理
        /// </summary>
        /// <param name="newTable_">新規データベース</param>
        /// <param name="oldTable_">旧データベース</param>
        private void DefaultValueSetProc(DataTable newTable_, DataTable oldTable_)
        {
            // Each visible form is identified by its "ID_KUBUN" key, for example "KKIHON_KIHON" or
            // "KOA211_KESSAN"; the same key format is matched by every IndexOf check below.
            DataRow[] rows = newTable_.Select("VISIBLE = true");
            List<string> newList = new List<string>();
            foreach (DataRow row in rows)
            {
                newList.Add(row["ID"] + "_" + row["KUBUN"]);
            }

            List<string> oldList = new List<string>();
            DataRow[] oldRows;
            // With no old table, oldList stays empty, so every visible form counts as newly added
            // and all of its defaults are applied.
            if (oldTable_ != null)
            {
                oldRows = oldTable_.Select("VISIBLE = true");
                foreach (DataRow row in oldRows)
                {
                    oldList.Add(row["ID"] + "_" + row["KUBUN"]);
                }
            }

            // This leaves only the keys visible now but not before. For example, if new is
            // {KKIHON_KIHON, KOA211_KESSAN} and old is {KKIHON_KIHON}, newList becomes
            // {KOA211_KESSAN}, and only the KOA111/KOA211 block below runs. Remove drops one
            // occurrence for each matching old key.
            foreach (string formKey in oldList)
            {
                if (newList.IndexOf(formKey) >= 0)
                {
                    newList.Remove(formKey);
                }
            }

            #region 申告書

            // These values overwrite whatever is stored, but only the first time the form becomes
            // visible, so later calls with the same visible set leave user edits alone.
            if (newList.IndexOf("KKIHON_KIHON") >= 0)
            {
                this._dataManager["X_SHINKOKUKBNkubunCD"].I = 1;
                this._dataManager["KKIHON_T_1_15_1"].SS = "0";
                this._dataManager["KKIHON_T_1_21_1"].SS = "確定";
                this._dataManager["X_KKIHON_T_1_22_1"].SS = "1";
                this._dataManager["X_KKIHON_T_1_23_1"].SS = "0";
                this._dataManager["X_TEISYUTSUDAYyy"].SS = Program.TEISYUTSUYEAR;
                this._dataManager["KKIHON_T_1_24_1"].SS = "1";
                this._dataManager["KKIHON_T_1_26_1"].SS = "1";
                this._dataManager["KKIHON_T_1_2_2"].SS = "住所地で申告";
            }

            #endregion

            #region 住民-総括表

            if (newList.IndexOf("KZDAIS_KIHON") >= 0)
            {
                this._dataManager["KZDAIR_T_5_1_1"].SS = "1";
                this._dataManager["KZDAIR_T_5_1_3"].SS = Program.NENDO;
            }

            #endregion

            #region 住民-別表一の二の一 / 住民-別表一の二の二

            if (newList.IndexOf("KZTMP1_KIHON") >= 0)
            {
                this._dataManager["KZTMP1_T_1_1_29"].SS = "所得税及び復興特別所得税";
            }
            if (newList.IndexOf("KZTMP2_KIHON") >= 0)
            {
                this._dataManager["KZTMP2_T_1_1_29"].SS = "所得税及び復興特別所得税";
            }

            #endregion

            #region 青色決算書一、二（１）（４枚様式） / 白色収支内訳書一、二（１）（５枚様式）

            // Either form becoming visible sets KOA025_T_1_0_1 to "2", but only while the MainMenu
            // table has no visible KOB060 row. Any exception from the Select, such as a missing
            // table, is swallowed, and the field is left unchanged.
            if (newList.IndexOf("KOA013_SINKOKU") >= 0 || newList.IndexOf("KOA025_SINKOKU") >= 0)
            {
                try
                {
                    DataRow[] kob060Rows = this._dataManager.T.Tables["MainMenu"].Select("ID = 'KOB060' AND VISIBLE = true");
                    if (kob060Rows.Length <= 0)
                    {
                        this._dataManager["KOA025_T_1_0_1"].SS = "2";
                    }
                }
                catch
                {
                }
            }

            #endregion

            #region 青色決算書四 / 白色収支内訳書三

            // Each blue/white pair shares one target field, and the value is written only when the
            // field is still empty, so an existing choice survives.
            if (newList.IndexOf("KOA213_KESSAN") >= 0 || newList.IndexOf("KOA112_SYUSHI") >= 0)
            {
                if (this._dataManager["KOA213_T_1_3_5"].S == "")
                {
                    this._dataManager["KOA213_T_1_3_5"].SS = "含める";
                }
            }
            if (newList.IndexOf("KOA223_KESSAN") >= 0 || newList.IndexOf("KOA132_SYUSHI") >= 0)
            {
                if (this._dataManager["KOA223_T_1_3_5"].S == "")
                {
                    this._dataManager["KOA223_T_1_3_5"].SS = "含める";
                }
            }
            if (newList.IndexOf("KOA243_KESSAN") >= 0 || newList.IndexOf("KOA122_SYUSHI") >= 0)
            {
                if (this._dataManager["KOA243_T_1_3_5"].S == "")
                {
                    this._dataManager["KOA243_T_1_3_5"].SS = "含める";
                }
            }

            #endregion

            #region 青色決算書四 / 白色収支内訳書三

            if (newList.IndexOf("KOA111_SYUSHI") >= 0 || newList.IndexOf("KOA211_KESSAN") >= 0)
            {
                if (this._dataManager["KOA111_T_2_0_4"].I == 0) this._dataManager["KOA111_T_2_0_4"].SS = "1";
                if (this._dataManager["KOA111_T_2_0_5"].I == 0) this._dataManager["KOA111_T_2_0_5"].SS = "1";
                if (this._dataManager["KOA111_T_2_0_6"].I == 0) this._dataManager["KOA111_T_2_0_6"].SS = "12";
                if (this._dataManager["KOA111_T_2_0_7"].I == 0) this._dataManager["KOA111_T_2_0_7"].SS = "31";

                if (this._dataManager["KOA211_T_2_0_4"].I == 0) this._dataManager["KOA211_T_2_0_4"].SS = "1";
                if (this._dataManager["KOA211_T_2_0_5"].I == 0) this._dataManager["KOA211_T_2_0_5"].SS = "1";
                if (this._dataManager["KOA211_T_2_0_6"].I == 0) this._dataManager["KOA211_T_2_0_6"].SS = "12";
                if (this._dataManager["KOA211_T_2_0_7"].I == 0) this._dataManager["KOA211_T_2_0_7"].SS = "31";
            }
            if (newList.IndexOf("KOA121_SYUSHI") >= 0 || newList.IndexOf("KOA241_KESSAN") >= 0)
            {
                if (this._dataManager["KOA121_T_2_0_4"].I == 0) this._dataManager["KOA121_T_2_0_4"].SS = "1";
                if (this._dataManager["KOA121_T_2_0_5"].I == 0) this._dataManager["KOA121_T_2_0_5"].SS = "1";
                if (this._dataManager["KOA121_T_2_0_6"].I == 0) this._dataManager["KOA121_T_2_0_6"].SS = "12";
                if (this._dataManager["KOA121_T_2_0_7"].I == 0) this._dataManager["KOA121_T_2_0_7"].SS = "31";

                if (this._dataManager["KOA241_T_2_0_4"].I == 0) this._dataManager["KOA241_T_2_0_4"].SS = "1";
                if (this._dataManager["KOA241_T_2_0_5"].I == 0) this._dataManager["KOA241_T_2_0_5"].SS = "1";
                if (this._dataManager["KOA241_T_2_0_6"].I == 0) this._dataManager["KOA241_T_2_0_6"].SS = "12";
                if (this._dataManager["KOA241_T_2_0_7"].I == 0) this._dataManager["KOA241_T_2_0_7"].SS = "31";
            }
            if (newList.IndexOf("KOA131_SYUSHI") >= 0 || newList.IndexOf("KOA221_KESSAN") >= 0)
            {
                if (this._dataManager["KOA131_T_2_0_4"].I == 0) this._dataManager["KOA131_T_2_0_4"].SS = "1";
                if (this._dataManager["KOA131_T_2_0_5"].I == 0) this._dataManager["KOA131_T_2_0_5"].SS = "1";
                if (this._dataManager["KOA131_T_2_0_6"].I == 0) this._dataManager["KOA131_T_2_0_6"].SS = "12";
                if (this._dataManager["KOA131_T_2_0_7"].I == 0) this._dataManager["KOA131_T_2_0_7"].SS = "31";

                if (this._dataManager["KOA221_T_2_0_4"].I == 0) this._dataManager["KOA221_T_2_0_4"].SS = "1";
                if (this._dataManager["KOA221_T_2_0_5"].I == 0) this._dataManager["KOA221_T_2_0_5"].SS = "1";
                if (this._dataManager["KOA221_T_2_0_6"].I == 0) this._dataManager["KOA221_T_2_0_6"].SS = "12";
                if (this._dataManager["KOA221_T_2_0_7"].I == 0) this._dataManager["KOA221_T_2_0_7"].SS = "31";
            }

            #endregion

            #region 国税申告書三

            // This block and the next do not depend on newList and run on every call. The three
            // fields are seeded together only while the sum of their C values is zero.
            if (this._dataManager["KOS011_T_0_1_1"].C + this._dataManager["KOS011_T_0_1_2"].C + this._dataManager["KOS011_T_0_1_3"].C == 0)
            {
                this._dataManager["KOS011_T_0_1_1"].SS = "23";
                this._dataManager["KOS011_T_0_1_2"].SS = "3";
                this._dataManager["KOS011_T_0_1_3"].SS = "11";
            }
            if (this._dataManager["KOS011_T_0_1_4"].S == "")
            {
                this._dataManager["KOS011_T_0_1_4"].SS = "東日本大震災";
            }

            #endregion

            #region 業務主宰者等一覧表

            // Only when there is no old table at all; later calls never reseed these fields, even
            // when the forms first appear.
            if (oldTable_ == null)
            {
                this._dataManager["KOF001_T_1_1_1"].SS = "1";
                this._dataManager["KOF001_T_1_1_2"].SS = "1";
                this._dataManager["KOF001_T_1_1_3"].SS = "1";
                this._dataManager["KOF001_T_1_1_4"].SS = "1";
                this._dataManager["KOF001_T_1_1_5"].SS = "1";
                this._dataManager["KOF001_T_1_1_6"].SS = "1";
                this._dataManager["KOF001_T_1_1_7"].SS = "1";
                this._dataManager["KOF001_T_1_1_8"].SS = "1";
                this._dataManager["KOF001_T_1_1_9"].SS = "1";
                this._dataManager["KOF001_T_1_1_10"].SS = "1";
                this._dataManager["KOF001_T_1_1_11"].SS = "0";
                this._dataManager["KOF001_T_1_1_12"].SS = "1";
                this._dataManager["KOF001_T_1_1_13"].SS = "1";
                this._dataManager["KOF001_T_1_1_14"].SS = "1";
                this._dataManager["KOF001_T_1_1_15"].SS = "1";
                this._dataManager["KOF002_T_1_1_1"].SS = "1";
                this._dataManager["KOF002_T_1_1_2"].SS = "1";
                this._dataManager["KOF002_T_1_1_3"].SS = "1";
                this._dataManager["KOF002_T_1_1_4"].SS = "1";
                this._dataManager["KOF003_T_1_1_1"].SS = "1";
                this._dataManager["KOF003_T_1_1_2"].SS = "1";
                this._dataManager["KOF003_T_1_1_3"].SS = "1";
            }

            #endregion
        }

        /// <summary>
        /// 旧リストファイル(STKZEI.LST)のデータ移行処理
        /// </summary>
        protected override void OldListMove()
        {
            // The existence check uses Path.Combine, while the read below builds the same path by
            // joining the parts with a backslash.
            string path = "STKZEI.LST";
            if (!File.Exists(Path.Combine(Application.StartupPath, path)))
            {
                return;
            }

            try
            {
                List<string> managers = new List<string>();
                List<string> deputys = new List<string>();
                List<string> representing = new List<string>();
                // Code page 932 is Shift_JIS, the encoding the legacy file is read with.
                using (StreamReader sr = new StreamReader(Application.StartupPath + @"\" + path, System.Text.Encoding.GetEncoding(932)))
                {
                    // The three flags act as a section state: marker lines switch the section and
                    // are not stored themselves. Lines before the first marker, and every line
                    // under "***Office2***", set no flag and are dropped.
                    bool isManager = false;
                    bool isDeputy = false;
                    bool isRepresenting = false;
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        switch (line)
                        {
                        // The "Name" section feeds the deputy list, which goes to KZKIHO_T_1_1_5;
                        // "Office1" feeds managers, which go to KZKIHO_T_1_1_2, and "Office3"
                        // feeds representing, which goes to KZKIHO_T_1_1_4.
                        case "***Name***":
                            isManager = false;
                            isDeputy = true;
                            isRepresenting = false;
                            continue;
                        case "***Office1***":
                            isManager = true;
                            isDeputy = false;
                            isRepresenting = false;
                            continue;
                        case "***Office2***":
                            isManager = false;
                            isDeputy = false;
                            isRepresenting = false;
                            continue;
                        case "***Office3***":
                            isManager = false;
                            isDeputy = false;
                            isRepresenting = true;
                            continue;
                        default:
                            break;
                        }

                        if (isManager)
                        {
                            managers.Add(line);
                        }
                        else if (isDeputy)
                        {
                            deputys.Add(line);
                        }
                        else if (isRepresenting)
                        {
                            representing.Add(line);
                        }
                    }
                }

                // Walks the list from last line to first. Each non-empty line is placed in cell
                // [0,0] of the array read from L[null] and written back through the same indexer;
                // empty lines are skipped.
                for (int i = managers.Count - 1; i >= 0; i--)
                {
                    string data = managers[i];
                    if (data != string.Empty)
                    {
                        string[,] data_ = this._dataManager["KZKIHO_T_1_1_2"].L[null];
                        data_[0, 0] = data;
                        this._dataManager["KZKIHO_T_1_1_2"].L[null] = data_;
                    }
                }

                for (int i = representing.Count - 1; i >= 0; i--)
                {
                    string data = representing[i];
                    if (data != string.Empty)
                    {
                        string[,] data_ = this._dataManager["KZKIHO_T_1_1_4"].L[null];
                        data_[0, 0] = data;
                        this._dataManager["KZKIHO_T_1_1_4"].L[null] = data_;
                    }
                }

                for (int i = deputys.Count - 1; i >= 0; i--)
                {
                    string data = deputys[i];
                    if (data != string.Empty)
                    {
                        string[,] data_ = this._dataManager["KZKIHO_T_1_1_5"].L[null];
                        data_[0, 0] = data;
                        this._dataManager["KZKIHO_T_1_1_5"].L[null] = data_;
                    }
                }

                // The file is deleted only after all three transfers finish. If reading or writing
                // throws, the catch below skips the delete, so the file stays in place for the
                // next call.
                File.Delete(Path.Combine(Application.StartupPath, path));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 情報バー更新時発行イベント
        /// </summary>
        /// <param name="sender_">イベント発行オブジェクト</param>
        /// <param name="eventArgs_">イベントアグ</param>
        protected override void JohoBarChange(object sender_, EventArgs eventArgs_)
        {
            // The base update runs first; the two captions and the menu state below are applied on
            // top of it.
            base.JohoBarChange(sender_, eventArgs_);

            SetHojinJohoBarCaption("申告の種類", "申告の種類", Table_KKIHON.GetSinkokuKind(this._dataManager).ToString());
            SetHojinJohoBarCaption("青白区分", "青色･白色区分", this.IsAoiro ? "青色" : "白色");

            // The next-year preparation menu is shown and enabled only while X_JUNBI holds "準備";
            // for any other value, including empty, it is hidden and disabled.
            MenuVisibleSet("翌年度準備", this._dataManager["X_JUNBI"].S == "準備");
            MenuEnableSetSub("翌年度準備", this._dataManager["X_JUNBI"].S == "準備");
        }

        #endregion

        #region MDI部

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// メニューの設定ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonMenuSet_Click(object sender, EventArgs e)
        {
            // Sends the button through the toolbar click handler as if the "帳票メニューの設定" tool had
            // been clicked, so both entry points share one code path.
            ultraToolbarsManager1_ToolClick(sender, new ToolClickEventArgs(this.Toolbars.Tools["帳票メニューの設定"], null));
        }

        #endregion

        #region 青色

        /// <summary>
        /// 青色申告かどうか
        /// </summary>
        public bool IsAoiro
        {
            get
            {
                // Worked out from the KKIHON data on every access and never cached, so
                // KessanCaption and KessanID follow the data as soon as it changes.
                return Table_KKIHON.GetAoSiroKubun(this._dataManager) == Table_KKIHON.AoSiro.青色;
            }
        }

        /// <summary>
        /// 決算書のキャプション
        /// </summary>
        public string KessanCaption
        {
            get
            {
                return IsAoiro ? "青色決算書" : "収支内訳書";
            }
        }
        
        /// <summary>
        /// 決算書のキー
        /// </summary>
        public string KessanID
        {
            get
            {
                // Matches the KUBUN half of the statement form keys, such as KOA211_KESSAN or
                // KOA111_SYUSHI, so it picks which set of forms the menu lists.
                return IsAoiro ? "KESSAN" : "SYUSHI";
            }
        }

        /// <summary>
        /// 決算書の変更
        /// </summary>
        public void KessanChange(bool isSetMenuEnable_)
        {
            try
            {
                // The rebuild happens only when the popup for the current caption is missing, so
                // calling this again with the same blue/white state changes nothing. The popup for
                // the other state is removed, and one for the current state is added at position 4
                // with an "(&3)" access-key prefix and refilled from the matching form list.
                if (!UtilityToolbar.IsContainTool(this.ultraToolbarsManager1, this.KessanCaption))
                {
                    // 決算書のメニューを変更
                    this.RemoveToolPopup(IsAoiro ? "収支内訳書" : "青色決算書");
                    this.AddToolPopup(4, this.KessanCaption,
                        "(&3)" + this.KessanCaption, true);

                    this.MenuClear(KessanID, KessanCaption);
                    this.SetMenuList(KessanID, KessanCaption);
                }
                // Enabling runs whenever the flag is set, even when no rebuild took place.
                // Exceptions from either step are swallowed.
                if (isSetMenuEnable_)
                {
                    this.MenuEnableSet();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 操作ログ追加対象かどうかを返します。
        /// </summary>
        /// <returns>判定結果</returns>
        protected override bool IsAddOpenLog()
        {
            // Opens are left out of the operation log while the data is in next-year preparation
            // mode.
            return this._dataManager["X_JUNBI"].S != "準備";
        }

        #endregion

        #region 原価取込

        /// <summary>
        /// 原価取込処理
        /// </summary>
        private void GenkaDataImport()
        {
            // At least one of the six blue or white statement forms must be selected; otherwise
            // message SHOTOKU014 is shown and nothing is imported.
            if (!MenuUtility.IsFormSelected(this._dataManager, "KOA210", "KESSAN") &&
                !MenuUtility.IsFormSelected(this._dataManager, "KOA240", "KESSAN") &&
                !MenuUtility.IsFormSelected(this._dataManager, "KOA220", "KESSAN") &&
                !MenuUtility.IsFormSelected(this._dataManager, "KOA110", "SYUSHI") &&
                !MenuUtility.IsFormSelected(this._dataManager, "KOA120", "SYUSHI") &&
                !MenuUtility.IsFormSelected(this._dataManager, "KOA130", "SYUSHI"))
            {
                this.messageManagerKobetu.MessageShow("SHOTOKU014");
                return;
            }
            // All MDI children must close first. If closing is refused, the import is cancelled.
            if (!this.CloseMdiChild())
            {
                return;
            }

            string openId = "";
            try
            {
                // Events are paused while the dialog changes data, and the calculation then runs
                // once for everything through AllExecute. When the catch does not rethrow, events
                // are turned back on after it.
                this._dataManager.InvokeEvent = false;
                using (FormGenkaImport frmGenkaIF = new FormGenkaImport(this._dataManager, this.messageManagerLambda, this.messageManagerKobetu))
                {
                    frmGenkaIF.ShowDialog();
                    openId = frmGenkaIF.OpenID;
                }

                CalculateMain.AllExecute(this._dataManager, new EventArgs());
            }
            catch (System.Exception)
            {
                // In debug mode the exception is rethrown; otherwise it is swallowed, and
                // execution goes on to re-enable events.
                if (ConfigManager.GetInstance().Setting.IsDebugMode)
                {
                    throw;
                }
            }
            this._dataManager.InvokeEvent = true;

            // OpenID comes back as an "ID_KUBUN" key, the same key used for tree nodes. The node
            // supplies the caption, and the split gives the ID and KUBUN; for example,
            // "KOA211_KESSAN" opens ID KOA211 with KUBUN KESSAN. An empty OpenID opens nothing.
            if (openId != "")
            {
                UltraTreeNode node = this.TreeTyohyo.GetNodeByKey(openId);
                string caption = node.Text;

                string[] items = openId.Split(new char[] { '_' });
                this.MakeMdiChild(items[0], items[1], caption);
            }
        }

        #endregion

        #region 2012.11.06 HSZ900_SONOTA_DLUL 対応

        /// <summary>
        /// データの挿入・削除時の挙動の定義です。
        /// </summary>
        /// <param name="mdi_">アクティブな子ウインドウ</param>
        /// <param name="type_">データの挿入・削除処理タイプ</param>
        protected override void RowEdit(FormMDIBase mdi_, DBEditType type_)
        {
            // Only the three form names below get custom row handling; every other MDI child uses
            // the base behaviour.
            switch (mdi_.Name)
            {
            case "HSZ900_SONOTA":
                #region HSZ900_SONOTA_DLUL
                try
                {
                    string activeFldNo = mdi_.GetActiveFldNo();
                    // Only the nine cells in columns 4, 2 and 3 of rows 7 to 9 are handled here;
                    // any other cell on this form goes to base.RowEdit.
                    if (new string[] { "HSZ900_T_1_4_7", "HSZ900_T_1_2_7", "HSZ900_T_1_3_7", "HSZ900_T_1_4_8", "HSZ900_T_1_2_8", "HSZ900_T_1_3_8", "HSZ900_T_1_4_9", "HSZ900_T_1_2_9", "HSZ900_T_1_3_9" }.Contains(activeFldNo))
                    {
                        #region HSZ900_SONOTA_DLUL 対応中
                        // Field numbers split on '_' into five parts. "HSZ900_T_1_2_8" gives the
                        // form head "HSZ900" from the MDI name, column subNo "2" at index 3, and
                        // row 8 at index 4.
                        string fNoHead = mdi_.Name.Split(new char[] { '_' })[0];
                        string subNo = activeFldNo.Split(new char[] { '_' })[3];

                        int rowNo = Convert.ToInt32(activeFldNo.Split(new char[] { '_' })[4]);
                        // Delete on row 7 and Insert on row 9 do nothing: the rows around them are
                        // not the user's kinds.
                        if ((rowNo <= 7 && type_ == DBEditType.Delete) || (rowNo >= 9 && type_ == DBEditType.Insert))
                        {
                            return;
                        }
                        string[] fieldsA = new string[] { string.Format("HSZ900_T_1_4_{0}", rowNo), string.Format("HSZ900_T_1_2_{0}", rowNo), string.Format("HSZ900_T_1_3_{0}", rowNo) };
                        // Delete pairs the row with the one above and Insert with the one below.
                        // For example, Insert on HSZ900_T_1_2_8 pairs columns 4, 2 and 3 of row 8
                        // with row 9, and the cursor ends on HSZ900_T_1_2_9.
                        int targetRowNo = type_ == DBEditType.Delete ? rowNo - 1 : rowNo + 1;
                        string[] fieldsB = new string[] { string.Format("HSZ900_T_1_4_{0}", targetRowNo), string.Format("HSZ900_T_1_2_{0}", targetRowNo), string.Format("HSZ900_T_1_3_{0}", targetRowNo) };
                        for (int idx = 0; idx < fieldsB.Length; idx++)
                        {
                            Utility.ChangeTreeData(this._dataManager, fieldsA[idx], fieldsB[idx]);
                            // Column 2 cells also have their input buttons refreshed on both rows
                            // after the data moves.
                            if (fieldsA[idx].Split(new char[] { '_' })[3] == "2")
                            {
                                (mdi_ as Table_HSZ900).SetInputButton(this._dataManager, fieldsA[idx]);
                                (mdi_ as Table_HSZ900).SetInputButton(this._dataManager, fieldsB[idx]);
                            }
                        }
                        (mdi_ as Table_HSZ900).SetSonotaZaisanList(this._dataManager);
                        // After the move the form is recalculated, all children are redrawn, and
                        // the cursor goes to the same column in the target row. Any exception in
                        // this case is swallowed.
                        this._dataManager.ForcedInvokeCalculate(fNoHead);
                        this.RedrawMDIChildren();
                        mdi_.StateChange();
                        mdi_.MoveFieldNo(string.Format("HSZ900_T_1_{0}_{1}", subNo, targetRowNo));
                        #endregion
                    }
                    else
                    {
                        base.RowEdit(mdi_, type_);
                    }
                }
                catch
                {
                }
                #endregion
                break;

            case "TEA060_DENSHI":
            case "KOB073_KEISAN":
                #region 2015.01.19
                try
                {
                    string fNoHead = mdi_.Name.Split(new char[] { '_' })[0];
                    // The editable row range is taken from ShotokuUtility for the form head, for
                    // example "TEA060" or "KOB073".
                    int firstRow = ShotokuUtility.GetFirstElm3(fNoHead);
                    int lastRow = ShotokuUtility.GetLastElm3(fNoHead);

                    bool isChanged = false;
                    string activeFldNo = mdi_.GetActiveFldNo();
                    int rowNo = Convert.ToInt32(activeFldNo.Split(new char[] { '_' })[4]);
                    switch (type_)
                    {
                    case DBEditType.Delete:
                    case DBEditType.Insert:
                        #region 行の挿入・削除
                        // Rows at the range edges cannot move past it, so these return before any
                        // recalculation or redraw.
                        if (rowNo <= firstRow && type_ == DBEditType.Delete)
                        {
                            return;
                        }
                        if (rowNo >= lastRow && type_ == DBEditType.Insert)
                        {
                            return;
                        }

                        string[] fieldsA = ShotokuUtility.GetRowFieldNo(fNoHead, rowNo);
                        int targetRowNo = type_ == DBEditType.Delete ? rowNo - 1 : rowNo + 1;
                        string[] fieldsB = ShotokuUtility.GetRowFieldNo(fNoHead, targetRowNo);
                        for (int idx = 0; idx < fieldsB.Length; idx++)
                        {
                            Utility.ChangeTreeData(this._dataManager, fieldsA[idx], fieldsB[idx]);
                        }
                        // Only Insert and Delete set this flag, so only they move the cursor after
                        // the edit.
                        isChanged = true;
                        break;
                        #endregion
                    case DBEditType.Clear:
                        #region 行のクリア
                        // fieldsA and fieldsB were declared in the section above and share the
                        // switch block's scope, so they are reused here. The calls go from the
                        // bottom of the range upward; for example, with rowNo 3 and lastRow 5 the
                        // pairs are (4,5) and then (3,4), and after that row 3 is reset.
                        for (int idx = lastRow; rowNo < idx; idx--)
                        {
                            fieldsA = ShotokuUtility.GetRowFieldNo(fNoHead, idx - 1);
                            fieldsB = ShotokuUtility.GetRowFieldNo(fNoHead, idx);
                            for (int idx2 = 0; idx2 < fieldsB.Length; idx2++)
                            {
                                Utility.ChangeTreeData(this._dataManager, fieldsA[idx2], fieldsB[idx2]);
                            }
                        }
                        foreach (string item in ShotokuUtility.GetRowFieldNo(fNoHead, rowNo))
                        {
                            // Each field is reset according to its value type, "" for text and "0"
                            // for anything else, and takes the attribute of its on-screen cell.
                            this._dataManager[item].SS = ShotokuUtility.DefaultValueTypes[fNoHead].GetValueType(item) == Hand.Fendevio.Lambda.Controls.ValueType.Text ? "" : "0";
                            this._dataManager[item].A = mdi_.GetCell(item).Attribute;
                        }
                        break;
                        #endregion
                    case DBEditType.InsertBegin:
                        #region 表頭への挿入
                        // The calls go downward from the cursor row; for example, with rowNo 3 and
                        // lastRow 5 the pairs are (3,4) and then (4,5), and after that the last
                        // row, 5, is reset.
                        for (int idx = rowNo; idx < lastRow; idx++)
                        {
                            fieldsA = ShotokuUtility.GetRowFieldNo(fNoHead, idx);
                            fieldsB = ShotokuUtility.GetRowFieldNo(fNoHead, idx + 1);
                            for (int idx2 = 0; idx2 < fieldsB.Length; idx2++)
                            {
                                Utility.ChangeTreeData(this._dataManager, fieldsA[idx2], fieldsB[idx2]);
                            }
                        }
                        foreach (string item in ShotokuUtility.GetRowFieldNo(fNoHead, lastRow))
                        {
                            this._dataManager[item].SS = ShotokuUtility.DefaultValueTypes[fNoHead].GetValueType(item) == Hand.Fendevio.Lambda.Controls.ValueType.Text ? "" : "0";
                            this._dataManager[item].A = mdi_.GetCell(item).Attribute;
                        }
                        break;
                        #endregion
                    case DBEditType.Copy:
                        #region 行のコピー
                        // A snapshot of each field's attribute and text in the current row is
                        // stored per form head, replacing any earlier copy for that form. It
                        // returns at once, since no data has changed.
                        ListCell<CopyCell> lstCopy = new ListCell<CopyCell>();
                        foreach (string item in ShotokuUtility.GetRowFieldNo(fNoHead, rowNo))
                        {
                            lstCopy.Add(new CopyCell(item, this._dataManager[item].A, this._dataManager[item].S));
                        }
                        ShotokuUtility.CopyRows[fNoHead] = lstCopy;
                        return;
                        #endregion
                    case DBEditType.Paste:
                        #region 行の貼付
                        // Paste does nothing until a row of the same form has been copied.
                        if (ShotokuUtility.CopyRows[fNoHead] == null)
                        {
                            return;
                        }

                        foreach (string item in ShotokuUtility.GetRowFieldNo(fNoHead, rowNo))
                        {
                            // Each target field is looked up in the stored copy by its own field
                            // number, and that cell's value and attribute are written back.
                            CopyCell cpy = ShotokuUtility.CopyRows[fNoHead].GetCopyCell(item);
                            this._dataManager[item].SS = cpy.Value;
                            this._dataManager[item].A = cpy.Attr;
                        }
                        break;
                        #endregion
                    }

                    // Every case that does not return early ends with a recalculation for the form
                    // head, a redraw of all children and a state change on the active child.
                    this._dataManager.ForcedInvokeCalculate(fNoHead);
                    this.RedrawMDIChildren();
                    mdi_.StateChange();
                    if (isChanged)
                    {
                        // The destination field comes from ShotokuUtility, which is told whether
                        // the edit was a delete.
                        mdi_.MoveFieldNo(ShotokuUtility.GetMoveFieldNo(fNoHead, activeFldNo, type_ == DBEditType.Delete));
                    }
                }
                catch
                {
                }
                #endregion
                break;

            default:
                // Any other form uses the base class's row editing unchanged.
                base.RowEdit(mdi_, type_);
                break;
            }
        }

        #endregion

        /// <summary>
        /// 適切なリソースが破棄される場合は true、破棄されない場合は false。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Follows the usual designer pattern: components are disposed only on an explicit
            // dispose, and the base class always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
