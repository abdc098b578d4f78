//******************************************************************************
//
//	データ管理クラス（単一項目のアイテムマップと明細・メニューの DataSet）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 単一項目（FORMID_T_…, X_…, FORMID_D_…）は名前→DataItem のマップに、
    /// 明細テーブル（FORMIDn、C1..Cn、VIEWIDX）と MainMenu は DataSet T に保持します。
    /// </summary>
    public partial class DataManager
    {
        #region デリゲート

        /// <summary>
        /// Delegate types for hooks that the application assigns to the public fields below.
        /// </summary>
        public delegate string GetListNameProc(DataManager dm_, string fieldName_, DataRow row_, ref bool isDenshi_);
        public delegate string[,] GetDenshiListProc(DataManager dm_, string fieldName_, DataRow row_);
        public delegate string GetDenshiListViewProc(DataManager dm_, string fieldName_, DataRow row_);
        public delegate List<string> NotDeleteListItems(string fieldName_);
        public delegate void ListDeleteClickAfter(DataManager dm_, string fieldName_);
        public delegate void CalculateAllExecute(DataManager dm_, System.EventArgs e_);
        public delegate void CalculatePartExecute(DataManager dm_, System.EventArgs e_);
        public delegate void AfterLoadProc(DataManager dm_);

        public GetListNameProc getListNameProc;
        public GetDenshiListProc getDenshiListProc;
        public GetDenshiListViewProc getDenshiListViewProc;
        public NotDeleteListItems notDeleteListItems;
        public ListDeleteClickAfter listDeleteClickAfter;
        /// <summary>
        /// When set, this runs full calculations in RunCalculation in place of CalcManager.
        /// </summary>
        public CalculateAllExecute calculateAllExecute;
        /// <summary>
        /// Runs only for partial runs started by PartCalculate; when it is null, a partial run
        /// falls back to the full calculation.
        /// </summary>
        public CalculatePartExecute calculatePartExecute;
        public AfterLoadProc afterLoadProc;

        #endregion

        #region イベント

        /// <summary>項目またはDBが変更され、再計算が済んだ後に発生します</summary>
        public event EventHandler DataChange;
        /// <summary>Modified が変わったときに発生します</summary>
        public event EventHandler ChangeSaveState;
        /// <summary>RecalculateFlag が変わったときに発生します</summary>
        public event EventHandler ChangeRecalcState;

        #endregion

        /// <summary>
        /// Keyed by field name. Entries are created on first read through the indexer, so Items
        /// also contains fields that were only read.
        /// </summary>
        private readonly Dictionary<string, DataItem> items = new Dictionary<string, DataItem>();
        private readonly DataSet t = new DataSet("LambdaData");
        /// <summary>
        /// Kept apart from t and emptied completely by New, including its relations and tables.
        /// </summary>
        private readonly DataSet oldT = new DataSet("LambdaData");
        /// <summary>
        /// Tables that already have handlers, so repeated DBChangeEventEntry calls never subscribe
        /// the same table twice.
        /// </summary>
        private readonly List<DataTable> hookedTables = new List<DataTable>();

        private bool modified;
        private bool recalculateFlag;
        // 計算実行中（再入防止）
        private bool calculating;
        // DBイベントを無視する（初期行作成・読込中）
        private bool dbEventSuppressed;
        /// <summary>
        /// System.Threading.Timer, whose callback runs on a thread-pool thread rather than the UI
        /// thread.
        /// </summary>
        private Timer autoSaveTimer;

        public DataManager()
        {
            // Events and full recalculation are on by default. The ten-minute interval only takes
            // effect when New, Load or LoadRecovery starts the timer.
            InvokeEvent = true;
            AllCalculate = true;
            FilePath = "";
            FileEdition = "";
            FileVersion = "";
            Version = "";
            Ban = "";
            InitialShinkokuKubun = "";
            SaveDBType = DBType.CompressedXml;
            IsCompress = true;
            AutoSaveInterval = TimeSpan.FromMinutes(10);
        }

        #region アイテムマップ

        /// <summary>
        /// 項目の取得（無ければ空の項目を作成）
        /// </summary>
        public DataItem this[string fieldName_]
        {
            get
            {
                DataItem item;
                // Reading an unknown name adds an empty DataItem, so the indexer never returns
                // null and the map grows with every new name read.
                if (!items.TryGetValue(fieldName_, out item))
                {
                    item = new DataItem(this, fieldName_);
                    items.Add(fieldName_, item);
                }
                return item;
            }
        }

        /// <summary>全項目（保存・移行用）</summary>
        public IEnumerable<DataItem> Items
        {
            get { return items.Values; }
        }

        internal void ClearItems()
        {
            items.Clear();
        }

        /// <summary>
        /// 項目の削除（無ければ何もしない）
        /// </summary>
        public void DeleteField(string fieldName_)
        {
            // Removing a name that is not present changes nothing, and Modified stays as it was.
            if (items.Remove(fieldName_)) Modified = true;
        }

        /// <summary>
        /// 帳票（formId_ で始まる項目）にデータがあるか。exclusions_ の値と同じ項目は数えない
        /// </summary>
        public bool IsExistHashData(string formId_, Dictionary<string, string> exclusions_)
        {
            // The trailing underscore stops one form ID from matching a longer one: the prefix
            // "F1_" does not match "F10_A".
            string prefix = formId_ + "_";
            foreach (KeyValuePair<string, DataItem> pair in items)
            {
                if (!pair.Key.StartsWith(prefix, StringComparison.Ordinal)) continue;
                string value = pair.Value.S;
                // Null, empty and "0" values count as no data.
                if (string.IsNullOrEmpty(value) || value == "0") continue;
                string excluded;
                // An item is skipped only when exclusions_ has its name with exactly the same
                // value; any other value counts as data.
                if (exclusions_ != null && exclusions_.TryGetValue(pair.Key, out excluded) && excluded == value) continue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// DataItem からの変更通知（SC, AC）。ハンドラの例外は呼出元へ伝わります
        /// </summary>
        internal void OnDataItemChange(DataItem item_, DataItemEventArgs e_)
        {
            // Changes made while events are off, or by a running calculation, are ignored, which
            // keeps a calculation from restarting itself.
            if (!InvokeEvent || calculating) return;
            Recalculate(e_);
        }

        #endregion

        #region DB

        /// <summary>明細テーブルと MainMenu</summary>
        public DataSet T
        {
            get { return t; }
        }

        /// <summary>年度の違うファイルから読んだテーブル（移行元）</summary>
        public DataSet OldT
        {
            get { return oldT; }
        }

        /// <summary>
        /// T の現在のテーブルに変更イベントを登録し、null の既定値を補います
        /// </summary>
        public void DBChangeEventEntry()
        {
            foreach (DataTable table in t.Tables)
            {
                // Only tables added to t since the last call are hooked, so this can be called
                // again after new tables are loaded.
                if (hookedTables.Contains(table)) continue;
                hookedTables.Add(table);
                SetColumnDefaults(table);
                if (table.Columns.Contains("VIEWIDX"))
                {
                    // VIEWIDX は 1 からの連番をここで振る（AutoIncrement は消去後も続くため使わない）
                    table.Columns["VIEWIDX"].AutoIncrement = false;
                    // Nulls are allowed so that a row can exist before it is numbered; NewRow and
                    // the Add handler give it a number.
                    table.Columns["VIEWIDX"].AllowDBNull = true;
                    // Only tables with a VIEWIDX column get numbering on NewRow.
                    table.TableNewRow += Table_TableNewRow;
                }
                // Every hooked table reports changes, whether or not it has VIEWIDX.
                table.ColumnChanged += Table_ColumnChanged;
                table.RowChanged += Table_RowChanged;
                table.RowDeleted += Table_RowDeleted;
                table.TableCleared += Table_TableCleared;
            }
        }

        /// <summary>
        /// 既定値の無い列に ""／0／false を与える（VIEWIDX を除く）
        /// </summary>
        internal static void SetColumnDefaults(DataTable table_)
        {
            foreach (DataColumn col in table_.Columns)
            {
                // Columns that already have a default, and VIEWIDX, are left alone; columns of
                // other types, such as DateTime, keep DBNull.
                if (col.ColumnName == "VIEWIDX" || col.AutoIncrement || col.DefaultValue != DBNull.Value) continue;
                Type type = col.DataType;
                if (type == typeof(string)) col.DefaultValue = "";
                else if (type == typeof(bool)) col.DefaultValue = false;
                else if (type.IsPrimitive || type == typeof(decimal)) col.DefaultValue = Convert.ChangeType(0, type);
            }
        }

        /// <summary>
        /// テーブルが rowCount_ 行に満たなければ既定値の行を追加します（イベント・Modified なし）
        /// </summary>
        public void CreateInitDBRows(string tableName_, int rowCount_)
        {
            DataTable table = t.Tables[tableName_];
            // Unknown tables are skipped. The method only adds rows and never trims a longer
            // table.
            if (table == null) return;
            // The previous flag is saved and restored, so a call made while events are already
            // suppressed does not switch them back on early.
            bool suppressed = dbEventSuppressed;
            dbEventSuppressed = true;
            try
            {
                // An empty table with rowCount_ 3 gets three rows, numbered 1, 2 and 3.
                while (table.Rows.Count < rowCount_)
                {
                    DataRow row = table.NewRow();
                    if (table.Columns.Contains("VIEWIDX")) row["VIEWIDX"] = NextViewIdx(table);
                    table.Rows.Add(row);
                }
            }
            finally
            {
                dbEventSuppressed = suppressed;
            }
        }

        private static int NextViewIdx(DataTable table_)
        {
            int max = 0;
            foreach (DataRow row in table_.Rows)
            {
                // Deleted rows are skipped, because reading a current value from a deleted row
                // throws.
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached) continue;
                object v = row["VIEWIDX"];
                if (v != DBNull.Value && Convert.ToInt32(v) > max) max = Convert.ToInt32(v);
            }
            // Returns the highest number in use plus one: rows 1, 2 and 5 give 6, and an empty
            // table gives 1, so numbers need not be contiguous.
            return max + 1;
        }

        private void Table_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // The number is assigned at NewRow, before Add, so two rows created before either is
            // added get the same number; Table_RowChanged resolves that clash.
            e.Row["VIEWIDX"] = NextViewIdx(e.Row.Table);
        }

        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Edits to a row that is not yet in the table (Detached) do not mark the data as
            // modified.
            if (!dbEventSuppressed && e.Row.RowState != DataRowState.Detached) Modified = true;
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // 番号付けは読込後の再計算（イベント停止中）で追加された行にも行う
            if (e.Action == DataRowAction.Add)
            {
                DataTable table = e.Row.Table;
                if (table.Columns.Contains("VIEWIDX"))
                {
                    object v = e.Row["VIEWIDX"];
                    // 未設定、または NewRow 後に別の行が先に追加されて重なった番号は振り直す
                    if (v == DBNull.Value || Convert.ToInt32(v) == 0 || table.Select("VIEWIDX = " + Convert.ToInt32(v)).Length > 1)
                    {
                        // Renumbering runs with events suppressed, so the write's own change
                        // events neither set Modified nor start a calculation. If two rows both
                        // got 4 from NewRow, the first one added keeps 4; the second finds two
                        // rows with 4 and gets 5.
                        bool suppressed = dbEventSuppressed;
                        dbEventSuppressed = true;
                        try { e.Row["VIEWIDX"] = NextViewIdx(table); }
                        finally { dbEventSuppressed = suppressed; }
                    }
                }
            }
            // Suppressed changes (initial rows, loading, New) stop here, after any numbering has
            // been done.
            if (dbEventSuppressed) return;
            // Actions other than Add and Change, such as Commit, are not treated as data changes.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change) DBChanged();
        }

        private void Table_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            if (!dbEventSuppressed) DBChanged();
        }

        private void Table_TableCleared(object sender, DataTableClearEventArgs e)
        {
            if (!dbEventSuppressed) DBChanged();
        }

        private void DBChanged()
        {
            // Any table change marks the data as modified, even while events are off; only the
            // recalculation depends on InvokeEvent.
            Modified = true;
            if (InvokeEvent && !calculating) Recalculate(System.EventArgs.Empty);
        }

        #endregion

        #region 計算制御

        /// <summary>項目・DB変更時の計算とイベントを行うか</summary>
        public bool InvokeEvent { get; set; }

        /// <summary>変更のたびに全計算するか（false なら RecalculateFlag を立てる）</summary>
        public bool AllCalculate { get; set; }

        /// <summary>RecalculateFlag を変えない</summary>
        public bool ExcludeReCalcChange { get; set; }

        /// <summary>再計算待ち</summary>
        public bool RecalculateFlag
        {
            get { return recalculateFlag; }
            set
            {
                if (recalculateFlag == value) return;
                recalculateFlag = value;
                EventHandler h = ChangeRecalcState;
                if (h != null) h(this, System.EventArgs.Empty);
            }
        }

        /// <summary>登録された計算管理（CalcManager のコンストラクタが設定）</summary>
        public CalcManager CalcManager { get; internal set; }

        private void Recalculate(System.EventArgs e_)
        {
            // A full calculation runs when AllCalculate is true. Otherwise the change is only
            // recorded in RecalculateFlag, unless ExcludeReCalcChange is set.
            if (AllCalculate)
            {
                RunCalculation(e_, false);
            }
            else if (!ExcludeReCalcChange)
            {
                RecalculateFlag = true;
            }
            // DataChange is raised after either branch, and also when neither branch acts
            // (AllCalculate false and ExcludeReCalcChange true).
            OnDataChange();
        }

        /// <summary>
        /// 計算を再入防止・イベント停止のもとで実行します
        /// </summary>
        private void RunCalculation(System.EventArgs e_, bool part_)
        {
            // A nested request during a running calculation is dropped rather than queued.
            if (calculating) return;
            bool invoke = InvokeEvent;
            calculating = true;
            // With InvokeEvent off, values that the calculation writes to items or tables do not
            // trigger another run; table writes still set Modified through DBChanged.
            InvokeEvent = false;
            try
            {
                // Priority order: the part hook for partial runs, then the full hook, then
                // CalcManager. If none is set, nothing is calculated, but a full run still clears
                // the flag.
                if (part_ && calculatePartExecute != null) calculatePartExecute(this, e_);
                else if (calculateAllExecute != null) calculateAllExecute(this, e_);
                else if (CalcManager != null) CalcManager.Execute(e_);
                // The flag is cleared only after a full run that completes; an exception skips
                // this line and leaves the flag set.
                if (!part_ && !ExcludeReCalcChange) RecalculateFlag = false;
            }
            finally
            {
                // The previous InvokeEvent value is restored even when the calculation throws, so
                // events are never left switched off.
                InvokeEvent = invoke;
                calculating = false;
            }
        }

        /// <summary>
        /// InvokeEvent に関わらず計算を実行します（画面の再描画は呼出元）
        /// </summary>
        public void ForcedInvokeCalculate(string formId_)
        {
            // Runs whatever InvokeEvent says, but still does nothing if a calculation is already
            // running.
            RunCalculation(System.EventArgs.Empty, false);
        }

        /// <summary>
        /// 部分計算（calculatePartExecute）を実行し DataChange を発生させます
        /// </summary>
        public void PartCalculate()
        {
            RunCalculation(System.EventArgs.Empty, true);
            // Unlike ForcedInvokeCalculate, this always raises DataChange afterward.
            OnDataChange();
        }

        private void OnDataChange()
        {
            EventHandler h = DataChange;
            if (h != null) h(this, System.EventArgs.Empty);
        }

        #endregion

        #region 製品・ファイル状態

        public ProductType Product { get; set; }
        public int Edition { get; set; }
        public string Version { get; set; }
        public string Ban { get; set; }
        public OldTSetVersionUpType OldTSetVersionUpType { get; set; }
        public string InitialShinkokuKubun { get; set; }

        /// <summary>開いているファイル（"" は未保存）</summary>
        public string FilePath { get; set; }
        /// <summary>データを開いている（新規・読込）</summary>
        public bool IsDataAlive { get; set; }
        /// <summary>読取専用で開いている</summary>
        public bool IsReadOnly { get; set; }

        public bool Modified
        {
            get { return modified; }
            set
            {
                // ChangeSaveState fires only on a real change, so repeated writes of true raise it
                // once.
                if (modified == value) return;
                modified = value;
                EventHandler h = ChangeSaveState;
                if (h != null) h(this, System.EventArgs.Empty);
            }
        }

        public LambdaStorage StorageForSave { get; set; }
        public LambdaStorage StorageForLoad { get; set; }
        public DBType LoadDBType { get; set; }
        public DBType SaveDBType { get; set; }
        public bool IsCompress { get; set; }
        public bool IsHenkanMode { get; set; }
        /// <summary>読み込んだファイルの年度（X_Nendo）</summary>
        public string FileEdition { get; set; }
        /// <summary>読み込んだファイルのバージョン（X_Version）</summary>
        public string FileVersion { get; set; }
        public bool IsOldEdition { get; set; }
        /// <summary>他で使用中のため読取専用</summary>
        public bool IsInUse { get; set; }
        public Win32ErrorCode ReadOnlyErrorMode { get; set; }
        public CurrentDirecotryConfirmType IsSaveSameDirectory { get; set; }
        public List<string> CheckSaveFileDBList { get; set; }
        public List<string> CheckSaveFileTreeList { get; set; }
        /// <summary>開いているファイルのロック（FileStream）</summary>
        public object DataFile { get; set; }
        public object ProgressDialog2 { get; set; }

        #endregion

        #region 新規・読込・保存

        private LambdaStorage Storage(LambdaStorage storage_)
        {
            // Falls back from the argument to the save storage, then the load storage, then a new
            // default LambdaStorage.
            return storage_ ?? StorageForSave ?? StorageForLoad ?? new LambdaStorage();
        }

        /// <summary>
        /// 新規データ（項目と明細行を消去。MainMenu は呼出元が設定）
        /// </summary>
        public void New()
        {
            // The lock on any previously open file is released before its data is cleared.
            ReleaseFile();
            bool invoke = InvokeEvent;
            bool suppressed = dbEventSuppressed;
            InvokeEvent = false;
            dbEventSuppressed = true;
            try
            {
                items.Clear();
                foreach (DataTable table in t.Tables)
                {
                    // MainMenu is kept; the other tables are cleared with events suppressed, so
                    // clearing them neither sets Modified nor recalculates.
                    if (table.TableName != "MainMenu") table.Clear();
                }
                oldT.Clear();
                oldT.Relations.Clear();
                oldT.Tables.Clear();
            }
            finally
            {
                InvokeEvent = invoke;
                dbEventSuppressed = suppressed;
            }
            FilePath = "";
            FileEdition = Edition.ToString();
            FileVersion = Version;
            IsReadOnly = false;
            IsInUse = false;
            IsOldEdition = false;
            ReadOnlyErrorMode = Win32ErrorCode.Success;
            // These X_ items are written after events are restored. Modified and RecalculateFlag
            // are reset afterwards, so new data starts unmodified whatever those writes set.
            this["X_Nendo"].ESS = FileEdition;
            this["X_Ban"].ESS = Ban;
            this["X_Version"].ESS = Version;
            IsDataAlive = true;
            Modified = false;
            RecalculateFlag = false;
            // Starts or restarts auto saving for the new data.
            StartAutoSave();
        }

        /// <summary>
        /// ファイルを開きます（StorageForLoad）。他で使用中なら読取専用、終わったら afterLoadProc
        /// </summary>
        public void Load(string path_)
        {
            ReleaseFile();
            // Load also releases the old lock first and restarts the timer after reading.
            Storage(StorageForLoad).Load(this, path_);
            StartAutoSave();
        }

        /// <summary>
        /// path_ に保存します（StorageForSave）
        /// </summary>
        public void Save(string path_)
        {
            Storage(StorageForSave).Save(this, path_);
        }

        /// <summary>
        /// 開いているファイルへ上書き保存
        /// </summary>
        public void Save()
        {
            // Overwriting needs a known path; data that has never been saved must go through
            // Save(path_).
            if (string.IsNullOrEmpty(FilePath)) throw new LambdaException("DataManager : 保存先がありません");
            Save(FilePath);
        }

        /// <summary>Load/Save/New 中はイベントを止めるため LambdaStorage から使う</summary>
        internal void RunSilently(Action action_)
        {
            // The previous values are saved and restored, so nested calls end with the caller's
            // settings, even when action_ throws.
            bool invoke = InvokeEvent;
            bool suppressed = dbEventSuppressed;
            InvokeEvent = false;
            dbEventSuppressed = true;
            try { action_(); }
            finally
            {
                InvokeEvent = invoke;
                dbEventSuppressed = suppressed;
            }
        }

        /// <summary>ファイルロックの解放</summary>
        internal void ReleaseFile()
        {
            IDisposable file = DataFile as IDisposable;
            // A null value or one that is not IDisposable is not disposed, but the reference is
            // cleared either way.
            if (file != null) file.Dispose();
            DataFile = null;
        }

        #endregion

        #region 自動保存

        /// <summary>
        /// 自動保存のタイマーが呼ぶ処理（タイマースレッドから呼ばれます。通常は AutoSave() を呼ぶ）
        /// </summary>
        public Action AutoSaveProcedure { get; set; }

        /// <summary>自動保存の間隔（0 で停止）。New/Load 時に有効になります</summary>
        public TimeSpan AutoSaveInterval { get; set; }

        /// <summary>
        /// リカバリーファイル：プログラムのフォルダの Recovery\（製品名）.lrc
        /// </summary>
        public string RecoveryFilePath
        {
            get
            {
                // With Product None and Ban "", this is the program folder plus
                // Recovery\Lambda.lrc.
                return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Recovery"),
                    (Product == ProductType.None ? "Lambda" : Product.ToString()) + Ban + ".lrc");
            }
        }

        /// <summary>前回の異常終了で残ったリカバリーファイルがあるか</summary>
        public bool IsExistRecoveryFile
        {
            get { return File.Exists(RecoveryFilePath); }
        }

        private void StartAutoSave()
        {
            StopAutoSave();
            // A zero or negative interval leaves auto saving off. Otherwise the first tick comes
            // one full interval after the start, and ticks repeat at that interval.
            if (AutoSaveInterval <= TimeSpan.Zero) return;
            TimeSpan interval = AutoSaveInterval;
            autoSaveTimer = new Timer(AutoSaveTick, null, interval, interval);
        }

        private void StopAutoSave()
        {
            if (autoSaveTimer != null) autoSaveTimer.Dispose();
            autoSaveTimer = null;
        }

        private void AutoSaveTick(object state_)
        {
            // The delegate is read once into a local, so a later reassignment cannot affect the
            // check and the call.
            Action proc = AutoSaveProcedure;
            // Nothing is saved when no data is open, when nothing has changed since Modified was
            // last cleared, or when the data is read-only.
            if (proc != null && IsDataAlive && Modified && !IsReadOnly)
            {
                // Exceptions are swallowed because an unhandled exception on a thread-pool thread
                // would end the process.
                try { proc(); }
                catch { }
            }
        }

        /// <summary>
        /// リカバリーファイルへ保存します（元のファイル名・Modified は変えません）
        /// </summary>
        public void AutoSave()
        {
            string path = RecoveryFilePath;
            // Creates the Recovery folder when it is missing; this has no effect if the folder
            // already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Storage(StorageForSave).Write(this, path, true);
        }

        /// <summary>
        /// リカバリーファイルを開きます（元のファイル名に戻し、Modified = true）
        /// </summary>
        public void LoadRecovery()
        {
            ReleaseFile();
            Storage(StorageForLoad).LoadRecovery(this, RecoveryFilePath);
            StartAutoSave();
        }

        /// <summary>リカバリーファイルの削除</summary>
        public void DeleteRecoveryFile()
        {
            // A missing recovery file is not an error.
            if (File.Exists(RecoveryFilePath)) File.Delete(RecoveryFilePath);
        }

        #endregion

        /// <summary>
        /// 終了処理：タイマー停止、ファイルロックとリカバリーファイルの解放
        /// （データを開く前に終わったとき、前回の異常終了のリカバリーファイルは次の起動に残します）
        /// </summary>
        public void CloseProcess()
        {
            // The timer is stopped first, so no auto save can run while the file is being
            // released.
            StopAutoSave();
            ReleaseFile();
            if (IsDataAlive)
            {
                // Errors while deleting are ignored, so the rest of the shutdown still runs.
                try { DeleteRecoveryFile(); }
                catch { }
            }
            // Marking the data closed also stops any tick that might still be running from saving.
            IsDataAlive = false;
        }
    }
}
