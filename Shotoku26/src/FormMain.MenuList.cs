/*
 * Rebuilds the entries of the main window's form menu groups, adjusting them according to the
 * return's category and kind read through Table_KKIHON from _dataManager. SetMenuList lets the
 * base class build a group first and then sets per-item flags through SetMenuListSub,
 * MenuKessanFix, the "MainMenu" table rows and the toolbar tools. LoadMenuEx clears and rebuilds
 * only the groups whose flags are set. The value of X_JUNBI and the rows of the shared MainMenu
 * table decide several of these flags.
 */
using System.Data;

using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Shotoku26
{
	public partial class FormMain : Hand.Fendevio.Lambda.FormMainBase
	{
        // 申告書レベルの項目を追加
        public override void SetMenuList(string kubun_, string ParentKey_)
        {
            // The base class builds the group first, so every adjustment below acts on entries
            // that already exist.
            base.SetMenuList(kubun_, ParentKey_);

            // The empty catch swallows any exception, so a failure partway leaves the group as the
            // base class built it, possibly partly adjusted.
            try
            {
                // Both values are read once and reused by every group below.
                bool isShinkoku_ = Table_KKIHON.GetShinkokuKubun(this._dataManager) == ShinkokuKubunCD.申告書;
                Table_KKIHON.SinkokuKind SinkokuKind_ = Table_KKIHON.GetSinkokuKind(this._dataManager);

                if (kubun_ == "SINKOKU" && ParentKey_ == "申告書")
                {
                    // Each key gets its own condition. For example, with kind 分離, KOA022, KOA080,
                    // KOA024, KOA025 and KOA026 get true, while KOA011 to KOA013, KOA021, KOA023,
                    // KOA027, KOA028 and KOA128 get false.
                    SetMenuListSub(ParentKey_, "KOA011_SINKOKU", isShinkoku_ && SinkokuKind_ == Table_KKIHON.SinkokuKind.一般A);
                    SetMenuListSub(ParentKey_, "KOA012_SINKOKU", isShinkoku_ && SinkokuKind_ == Table_KKIHON.SinkokuKind.一般A);
                    SetMenuListSub(ParentKey_, "KOA013_SINKOKU", isShinkoku_ && SinkokuKind_ == Table_KKIHON.SinkokuKind.一般A);
                    SetMenuListSub(ParentKey_, "KOA021_SINKOKU", SinkokuKind_ == Table_KKIHON.SinkokuKind.一般B);
                    SetMenuListSub(ParentKey_, "KOA022_SINKOKU", SinkokuKind_ == Table_KKIHON.SinkokuKind.分離);
                    SetMenuListSub(ParentKey_, "KOA023_SINKOKU", SinkokuKind_ == Table_KKIHON.SinkokuKind.損失 || SinkokuKind_ == Table_KKIHON.SinkokuKind.損失震災);
                    SetMenuListSub(ParentKey_, "KOA080_SINKOKU", SinkokuKind_ == Table_KKIHON.SinkokuKind.分離);
                    // KOA024 and KOA025 are true for every kind except 一般A, including both loss
                    // kinds.
                    SetMenuListSub(ParentKey_, "KOA024_SINKOKU", SinkokuKind_ != Table_KKIHON.SinkokuKind.一般A);
                    SetMenuListSub(ParentKey_, "KOA025_SINKOKU", SinkokuKind_ != Table_KKIHON.SinkokuKind.一般A);
                    SetMenuListSub(ParentKey_, "KOA026_SINKOKU", SinkokuKind_ == Table_KKIHON.SinkokuKind.分離);
                    SetMenuListSub(ParentKey_, "KOA027_SINKOKU", SinkokuKind_ == Table_KKIHON.SinkokuKind.損失 || SinkokuKind_ == Table_KKIHON.SinkokuKind.損失震災);
                    // 損失 and 損失震災 share KOA023 and KOA027 but split here: KOA028 goes to 損失 and
                    // KOA128 to 損失震災.
                    SetMenuListSub(ParentKey_, "KOA028_SINKOKU", SinkokuKind_ == Table_KKIHON.SinkokuKind.損失);
                    SetMenuListSub(ParentKey_, "KOA128_SINKOKU", SinkokuKind_ == Table_KKIHON.SinkokuKind.損失震災);
                    // This item ignores the kind and depends only on the category not being 申告書.
                    SetMenuListSub(ParentKey_, "KOA029_SINKOKU", !isShinkoku_);
                }

                // This block runs for either group. Both branches pass the same three key pairs
                // with the 収支内訳書 and 青色決算書 sides swapped, so IsAoiro decides which side comes
                // first.
                if (kubun_ == "KESSAN" || kubun_ == "SYUSHI")
                {
                    if (IsAoiro)
                    {
                        MenuKessanFix("収支内訳書", "KOA110_SYUSHI", "青色決算書", "KOA210_KESSAN");
                        MenuKessanFix("収支内訳書", "KOA120_SYUSHI", "青色決算書", "KOA240_KESSAN");
                        MenuKessanFix("収支内訳書", "KOA130_SYUSHI", "青色決算書", "KOA220_KESSAN");

                    }
                    else
                    {
                        MenuKessanFix("青色決算書", "KOA210_KESSAN", "収支内訳書", "KOA110_SYUSHI");
                        MenuKessanFix("青色決算書", "KOA240_KESSAN", "収支内訳書", "KOA120_SYUSHI");
                        MenuKessanFix("青色決算書", "KOA220_KESSAN", "収支内訳書", "KOA130_SYUSHI");

                    }
                }


                // 電子データ作成と、データチェックのメニューの可視設定
                if (kubun_ == "DENSHI" && ParentKey_ == "電子申告")
                {
                    // At this point kubun_ is always "DENSHI", so the filter looks up a single
                    // DCHECK row. If it is missing, nothing here changes.
                    DataRow[] rows_ = this._dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'DCHECK'");
                    if (rows_.Length > 0)
                    {
                        // The menu row and the toolbar tool get the same enabled state, true only
                        // while X_JUNBI is empty.
                        rows_[0]["ENABLED"] = (this._dataManager["X_JUNBI"].S == "");
                        this.Toolbars.Tools["DCHECK_DENSHI"].SharedProps.Enabled = this._dataManager["X_JUNBI"].S == "";

                        // Visibility is set separately from enabled state and depends only on a
                        // non-empty schema file version.
                        this.Toolbars.Tools["DCHECK_DENSHI"].SharedProps.Visible = SchemaUtility.GetSchemaFileVersion(this._dataManager) != "";
                    }
                }

                if (kubun_ == "SONOTA" && ParentKey_ == "その他帳票")
                {

                    bool isVisible_ = this._dataManager["X_JUNBI"].S == "";

                    // Each row is looked up on its own and skipped if absent. The four KOF rows
                    // need both conditions, while HSZ900 needs only isVisible_.
                    DataRow[] rows = this._dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'KOF000'");
                    if (rows.Length > 0)
                    {
                        rows[0]["VISIBLE"] = isShinkoku_ && isVisible_;
                    }
                    rows = this._dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'KOF010'");
                    if (rows.Length > 0)
                    {
                        rows[0]["VISIBLE"] = isShinkoku_ && isVisible_;
                    }
                    rows = this._dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'KOF020'");
                    if (rows.Length > 0)
                    {
                        rows[0]["VISIBLE"] = isShinkoku_ && isVisible_;
                    }
                    rows = this._dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'KOF030'");
                    if (rows.Length > 0)
                    {
                        rows[0]["VISIBLE"] = isShinkoku_ && isVisible_;
                    }
                    rows = this._dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'HSZ900'");
                    if (rows.Length > 0)
                    {
                        rows[0]["VISIBLE"] = isVisible_;
                    }


                    // The group is cleared and rebuilt by the base method, not this override, so
                    // the rebuild picks up the VISIBLE flags just written without re-entering this
                    // code. The same flags are then applied again per item key.
                    base.MenuClear(kubun_, ParentKey_);
                    base.SetMenuList(kubun_, ParentKey_);

                    SetMenuListSub(ParentKey_, "KOF000_SONOTA", isShinkoku_ && isVisible_);
                    SetMenuListSub(ParentKey_, "KOF010_SONOTA", isShinkoku_ && isVisible_);
                    SetMenuListSub(ParentKey_, "KOF020_SONOTA", isShinkoku_ && isVisible_);
                    SetMenuListSub(ParentKey_, "KOF030_SONOTA", isShinkoku_ && isVisible_);
                    SetMenuListSub(ParentKey_, "HSZ900_SONOTA", isVisible_);
                }

            }
            catch { }

        }


        /// <summary>
        /// Each flag rebuilds one group, always in this order: SINKOKU, KESSAN, SYUSHI, KEISAN,
        /// DENSHI. Each rebuild goes through the override above.
        /// </summary>
        public void LoadMenuEx(bool isSINKOKUChange_, bool isKESSANChange_, bool isSYUSHIChange_, bool isKEISANChange_, bool isDENSHIChange_)
        {
            // Redrawing of both controls is suspended for all the rebuilds, and the finally block
            // resumes it even if a rebuild throws.
            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                if (isSINKOKUChange_)
                {
                    this.MenuClear("SINKOKU", "申告書");
                    this.SetMenuList("SINKOKU", "申告書");
                }
                if (isKESSANChange_)
                {
                    // The override's MenuKessanFix block runs on this rebuild and again on the
                    // SYUSHI one, so with both flags set it runs twice.
                    this.MenuClear("KESSAN", "青色決算書");
                    this.SetMenuList("KESSAN", "青色決算書");
                }
                if (isSYUSHIChange_)
                {
                    this.MenuClear("SYUSHI", "収支内訳書");
                    this.SetMenuList("SYUSHI", "収支内訳書");
                }
                if (isKEISANChange_)
                {
                    this.MenuClear("KEISAN", "計算書・明細書");
                    this.SetMenuList("KEISAN", "計算書・明細書");
                }
                if (isDENSHIChange_)
                {
                    this.MenuClear("DENSHI", "電子申告");
                    this.SetMenuList("DENSHI", "電子申告");
                }
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }
        }
    }
}
