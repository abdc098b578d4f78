/*
 * Routes the main window's commands and keeps its menus in step with the open data. Toolbar and
 * context-menu clicks are dispatched by tool key to data operations (new, save, close, open, crash
 * recovery), clipboard edits in the focused cell, row edits, page scrolling and report display.
 * The report menu is built from a "MainMenu" table in the data manager's dataset: each visible row
 * becomes a toolbar tool and a tree node keyed "ID_KUBUN". The same keys drive the enabled and
 * visible state of tools, tree roots and context-menu items whose Tag matches. Operations that
 * drop the current data first call SaveWithConfirm and then CloseMdiChild, and stop if either
 * refuses; each ends by refreshing the menus and status bar from the data manager's shared state
 * (IsDataAlive, Modified, IsReadOnly, FilePath). Startup helpers check the screen and program
 * files, migrate an old ini file, apply options and reset the toolbar layout in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace Hand.Fendevio.Lambda
{
  /// <summary>
  /// FormMainBase のメニュー・データ操作・子画面管理
  /// </summary>
  public partial class FormMainBase
  {
    #region const

    /// <summary>保存確認メッセージ（&lt;0&gt; = これから行う処理）</summary>
    protected const string SAVECONFIRM_MESSAGEID = "M10";

    /// <summary>保存確認：保存する</summary>
    protected const string BUTTON_YES = "LambdaYes";

    /// <summary>保存確認：保存しない</summary>
    protected const string BUTTON_NO = "LambdaNo";

    /// <summary>保存確認：処理を中止</summary>
    protected const string BUTTON_CANCEL = "LambdaCancel";

    //起動時のドッキング配置の名前（このファイルは無いので DockSettingLoad はデザイナの配置に戻します）
    private const string DOCKSETTING_DEFAULT = "ultraDockManagerDefault.xml";

    //外部アップデートプログラム
    private const string UPDATE_PROGRAM = "FendevioUpdate.exe";

    //リカバリー確認のメッセージとボタン（はい：自動保存データを開く、いいえ：削除する）
    private const string RECOVERY_MESSAGEID = "M147";
    private const string BUTTON_RECOVER = "LambdaRecover";
    private const string BUTTON_DISCARD = "LambdaDiscard";

    //スキーマチェック（互換チェック）の定義を持つファイル
    private const string SCHEMACHECK_FILE = "SchemaCheck.dll";

    //行・列の編集ツールと、行の編集で行う処理（FormMain.RowEdit と同じ意味：Delete=上へ、Insert=下へ、
    //Clear=現在行に空行を挿入、InsertBegin=現在行を削除）
    private static readonly string[] ROW_TOOLS = { "行の挿入", "行の削除", "行のコピー", "行の貼付け", "上へ移動", "下へ移動" };
    /// <summary>
    /// ROW_TOOLS, COLUMN_TOOLS and ROW_EDIT_TYPES are parallel arrays, and ChangeRowEditState uses
    /// the same order for its flags. The index of a tool key in either tool array picks the edit
    /// type at that index, so insert maps to Clear, delete to InsertBegin, up/left to Delete and
    /// down/right to Insert. Reordering one array means reordering all of them.
    /// </summary>
    private static readonly string[] COLUMN_TOOLS = { "列の挿入", "列の削除", "列のコピー", "列の貼付け", "左へ移動", "右へ移動" };
    private static readonly DBEditType[] ROW_EDIT_TYPES = { DBEditType.Clear, DBEditType.InsertBegin, DBEditType.Copy, DBEditType.Paste, DBEditType.Delete, DBEditType.Insert };

    #endregion

    //ツリーの選択を子画面に合わせている最中
    private bool isTreeActivating;

    //--------------------------------------------------------------------
    // ツールバー
    //--------------------------------------------------------------------

    /// <summary>
    /// 共通のツールの処理。FormMain の ToolClick から最初に呼ばれます（基底ではイベントに登録しません）。
    /// </summary>
    protected void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
    {
      string key = e.Tool.Key;
      // A key found in neither array gives -1 from both IndexOf calls, so Max stays -1 and the
      // switch runs. A key in one array gives its index there; for example "左へ移動" (index 4 of
      // COLUMN_TOOLS) yields Delete, the same edit type as "上へ移動".
      int editToolIndex = Math.Max(Array.IndexOf(ROW_TOOLS, key), Array.IndexOf(COLUMN_TOOLS, key));
      if (editToolIndex >= 0) {
        // When the active child is not a FormMDIBase, null is passed and the base RowEdit does
        // nothing.
        RowEdit(ActiveMdiChild as FormMDIBase, ROW_EDIT_TYPES[editToolIndex]);
        return;
      }

      switch (key) {
        case "新規作成":
          DataNewProc();
          break;
        case "上書き":
          DataSaveProc();
          break;
        case "閉じる":
          DataCloseProc();
          break;
        case "終了":
          Close();
          break;
        case "切り取り":
        case "コピー":
        case "貼り付け":
          EditCommand(key);
          break;
        case "非圧縮":
          // The "非圧縮" button sets IsCompress to the inverse of its checked state, whereas
          // "繰越変換モード" copies its checked state as is.
          _dataManager.IsCompress = !((StateButtonTool)ultraToolbarsManager1.Tools[key]).Checked;
          break;
        case "繰越変換モード":
          _dataManager.IsHenkanMode = ((StateButtonTool)ultraToolbarsManager1.Tools[key]).Checked;
          break;
        case "前のページ":
        case "次のページ":
          //子画面を画面の高さ分スクロール
          if (ActiveMdiChild != null) {
            // AutoScrollPosition is read back as negative offsets but set with positive ones,
            // hence the negations. Example: scrolled 300 down with a 500-pixel client height, next
            // page sets Y to 800 and previous page sets max(0, 300 - 500) = 0.
            Point position = ActiveMdiChild.AutoScrollPosition;
            int page = ActiveMdiChild.ClientSize.Height * (key == "次のページ" ? 1 : -1);
            ActiveMdiChild.AutoScrollPosition = new Point(-position.X, Math.Max(0, -position.Y + page));
          }
          break;
        case "アップデート":
          FendevioUpdateShow(true);
          break;
        case "レイアウトの初期化":
          UltraSettingReset();
          break;
        case "項目の編集":
          ListEditProc(ActiveMdiChild as FormMDIBase);
          break;
        default:
          //帳票メニュー（キー "ID_KUBUN"）
          DataRow row = FindMenuRow(key);
          if (row != null) {
            TyouhyouShow(key, row["CAPTION"].ToString());
          }
          break;
      }
    }

    /// <summary>
    /// 右クリックメニューの項目は同じキーのツールとして処理します。
    /// </summary>
    private void ContextMenuItem_Click(object sender, EventArgs e)
    {
      // Each context-menu item carries its tool key in Tag. Two keys are handled here directly;
      // the rest run through the toolbar handler, but only when a toolbar tool with that key
      // exists.
      string key = (string)((ToolStripItem)sender).Tag;
      if (key == "画面を閉じる") {
        if (ActiveMdiChild != null) {
          ActiveMdiChild.Close();
        }
        return;
      }
      if (key == "上書きモード") {
        //入力中のセルで Insert キーを押したのと同じ（上書き/挿入の切替）
        SendKeys.Send("{INSERT}");
        return;
      }
      if (ultraToolbarsManager1.Tools.Exists(key)) {
        // A synthetic event is built from the toolbar tool itself; the list-tool item argument is
        // null.
        ultraToolbarsManager1_ToolClick(sender, new ToolClickEventArgs(ultraToolbarsManager1.Tools[key], null));
      }
    }

    /// <summary>
    /// 入力中のセルの切り取り・コピー・貼り付け
    /// </summary>
    private void EditCommand(string key_)
    {
      // Clipboard commands act only on a focused TextBoxBase; with no focused control or another
      // kind of editor they do nothing.
      TextBoxBase editor = ActiveEditor() as TextBoxBase;
      if (editor == null) {
        return;
      }
      //選択が無ければセルの内容全体
      if (editor.SelectionLength == 0) {
        // With nothing selected, the whole cell text is selected first, so copy and cut take all
        // of it and paste replaces all of it.
        editor.SelectAll();
      }
      if (key_ == "コピー") {
        editor.Copy();
      } else if (!editor.ReadOnly && !_dataManager.IsReadOnly) {
        if (key_ == "切り取り") {
          editor.Cut();
        } else {
          editor.Paste();
        }
      }
    }

    /// <summary>アクティブな子画面でフォーカスのあるコントロール</summary>
    private Control ActiveEditor()
    {
      Control c = ActiveMdiChild;
      // Descends through ActiveControl of nested containers until it reaches a control that is not
      // a container or has no active control.
      while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) {
        c = ((ContainerControl)c).ActiveControl;
      }
      // Returns null when the descent never left the child form, and also when there is no active
      // child (both sides are then null).
      return c == ActiveMdiChild ? null : c;
    }

    //--------------------------------------------------------------------
    // データ操作
    //--------------------------------------------------------------------

    /// <summary>
    /// 新規作成：保存確認の後、子画面を閉じて新しいデータを作り、初期値とメニューを設定します。
    /// </summary>
    private void DataNewProc()
    {
      // Short-circuit order matters: if the user cancels or the save fails, no window is closed;
      // if any child refuses to close, no new data is created.
      if (!SaveWithConfirm("01", "新規作成する") || !CloseMdiChild()) {
        return;
      }
      _dataManager.New();

      //帳票メニューは初期値（メニュー定義のとおり）
      DataTable master = mainMenuDataSet.Tables["MainMenu"];
      // Clone copies only the menu definition's schema; its rows are imported below after
      // clearing, so the menu always restarts from the definition.
      if (!_dataManager.T.Tables.Contains("MainMenu")) {
        _dataManager.T.Tables.Add(master.Clone());
      }
      DataTable menu = _dataManager.T.Tables["MainMenu"];
      // Data-manager events are off while the menu rows and defaults are written, and are turned
      // back on in finally even if DefaultValueSet throws.
      _dataManager.InvokeEvent = false;
      try {
        menu.Clear();
        foreach (DataRow row in master.Rows) {
          menu.ImportRow(row);
        }
        DefaultValueSet();
      } finally {
        _dataManager.InvokeEvent = true;
      }
      //初期値だけのデータは未変更として扱う
      _dataManager.Modified = false;

      LoadMenu();
      MenuEnableSet();
    }

    /// <summary>
    /// 上書き保存。保存先の無い新規データは保存先を尋ねます。
    /// </summary>
    /// <returns>保存した場合 true</returns>
    private bool DataSaveProc()
    {
      // Returns false with no data or read-only data; SaveWithConfirm passes that false on, so the
      // pending action stops.
      if (!_dataManager.IsDataAlive || _dataManager.IsReadOnly) {
        return false;
      }
      string path = _dataManager.FilePath;
      // An empty FilePath marks data that has never been saved, so a file name is asked for.
      if (string.IsNullOrEmpty(path)) {
        using (SaveFileDialog dialog = new SaveFileDialog()) {
          dialog.Title = "上書き保存";
          // The data folder is created if missing so it can serve as the dialog's starting folder;
          // an existing folder is left unchanged.
          Directory.CreateDirectory(DataFileUtility.DataFolder);
          dialog.InitialDirectory = DataFileUtility.DataFolder;
          if (dialog.ShowDialog(this) != DialogResult.OK) {
            return false;
          }
          path = dialog.FileName;
        }
      }
      try {
        // lambdaStorage is used when set; otherwise the storage already assigned is kept.
        _dataManager.StorageForSave = lambdaStorage ?? _dataManager.StorageForSave;
        _dataManager.Save(path);
      } catch (Exception ex) {
        MessageManager.SimpleMessageShow("上書き保存", "データを保存できませんでした。", ex.Message, "", MessageIconType.Error);
        return false;
      }
      if (IsAddOpenLog()) {
        configManager.Setting.AddOpenFileLog(path);
      }
      // Refreshes the data-name bar, which changes from the new-data label to the saved file name.
      JohoBarChange(null, null);
      MenuEnableSet();
      return true;
    }

    /// <summary>
    /// データを閉じる：保存確認の後、子画面とメニューを閉じます。
    /// </summary>
    private void DataCloseProc()
    {
      // With no data loaded, nothing happens and no prompt appears; the order of the checks is the
      // same as in DataNewProc.
      if (!_dataManager.IsDataAlive || !SaveWithConfirm(DATACLOSE_SUBID, "データを閉じる") || !CloseMdiChild()) {
        return;
      }
      // FilePath and Modified are cleared after CloseProcess so the status bar and the save button
      // no longer refer to the closed file.
      _dataManager.CloseProcess();
      _dataManager.FilePath = "";
      _dataManager.Modified = false;
      MenuInitialize();
      JohoBarChange(null, null);
      MenuEnableSet();
    }

    /// <summary>
    /// 指定のファイルを開きます（スタート画面・最近開いたデータから）。
    /// </summary>
    protected void FileOpenProc(string path_)
    {
      // An empty path is ignored before any prompt is shown.
      if (string.IsNullOrEmpty(path_) || !SaveWithConfirm("02", "データを開く") || !CloseMdiChild()) {
        return;
      }
      try {
        _dataManager.StorageForLoad = lambdaStorage ?? _dataManager.StorageForLoad;
        // If loading throws, the error is shown and nothing after it runs; the child windows are
        // already closed at this point.
        _dataManager.Load(path_);
      } catch (Exception ex) {
        MessageManager.SimpleMessageShow("データを開く", "データを開けませんでした。", ex.Message, "", MessageIconType.Error);
        return;
      }
      if (IsAddOpenLog()) {
        configManager.Setting.AddOpenFileLog(path_);
      }
      LoadMenu();
      MenuEnableSet();
      ShowKihonJohoTable();
    }

    /// <summary>
    /// 変更されたデータがあれば、actionText_ の前に保存するかを尋ねます。
    /// </summary>
    /// <param name="subId_">操作の番号（メッセージIDの後に表示）</param>
    /// <param name="actionText_">これから行う処理</param>
    /// <returns>続けてよい場合（保存した・保存しない）true、中止する場合 false</returns>
    protected bool SaveWithConfirm(string subId_, string actionText_)
    {
      // No prompt when there is nothing to lose or nothing can be saved: no data, unmodified data,
      // or read-only data all continue.
      if (!_dataManager.IsDataAlive || !_dataManager.Modified || _dataManager.IsReadOnly) {
        return true;
      }
      // The action text fills placeholder <0> of message M10; subId_ identifies the calling
      // operation.
      string result = messageManagerLambda.MessageShow(SAVECONFIRM_MESSAGEID, subId_, new string[] { actionText_ }, this);
      if (result == BUTTON_CANCEL) {
        return false;
      }
      if (result == BUTTON_YES) {
        // "Yes" continues only if the save succeeds, so cancelling the file dialog or a failed
        // save also stops the action.
        return DataSaveProc();
      }
      //保存しない（メッセージを出せなかった場合も、終了できなくならないよう続行）
      return true;
    }

    /// <summary>
    /// 自動保存（DataManager のタイマーから呼ばれるので画面のスレッドで保存します）
    /// </summary>
    private void AutoSaveProc()
    {
      // BeginInvoke needs a window handle, so the call is skipped before the handle exists or
      // after disposal; the save is queued on the UI thread and this method returns at once.
      if (IsHandleCreated && !IsDisposed) {
        BeginInvoke((MethodInvoker)delegate {
          try {
            _dataManager.AutoSave();
          } catch (Exception) {
          }
        });
      }
    }

    /// <summary>
    /// 前回異常終了したときの自動保存データがあれば、開くかを尋ねて開きます（未保存の状態なので、保存するかは利用者が決めます）。
    /// 開かないときは削除します。
    /// </summary>
    private void DataRecoveryProc()
    {
      if (!_dataManager.IsExistRecoveryFile) {
        return;
      }
      try {
        // Only the discard button deletes the recovery file; any other answer loads it.
        if (messageManagerLambda.MessageShow(RECOVERY_MESSAGEID, this) == BUTTON_DISCARD) {
          _dataManager.DeleteRecoveryFile();
          return;
        }
        _dataManager.StorageForLoad = lambdaStorage ?? _dataManager.StorageForLoad;
        _dataManager.LoadRecovery();
        LoadMenu();
        MenuEnableSet();
        ShowKihonJohoTable();
      } catch (Exception) {
        try {
          _dataManager.DeleteRecoveryFile();
        } catch (Exception) {
        }
      }
    }

    /// <summary>
    /// 新規データの初期値。継承先で帳票ごとの初期値を加えます。
    /// </summary>
    protected virtual void DefaultValueSet()
    {
      // Stores the enum name of NORMAL as the X_STATUS string; overrides that add defaults need to
      // call this to keep it.
      _dataManager["X_STATUS"].SS = DataStatusType.NORMAL.ToString();
    }

    /// <summary>
    /// 基本情報の画面を表示します。継承先で実装します。
    /// </summary>
    protected virtual void ShowKihonJohoTable()
    {
    }

    /// <summary>
    /// 開いたデータを最近開いたデータに加えるかどうか
    /// </summary>
    protected virtual bool IsAddOpenLog()
    {
      // In the base class, every opened or saved path is added to the recent-data list.
      return true;
    }

    /// <summary>
    /// 印字設定・印刷プレビューが使えるかどうか。基底では印刷プレビューのみ。
    /// </summary>
    protected virtual bool GetProcessSelectToolEnable(string processType_, string formName_)
    {
      // Only "印刷プレビュー" with a non-empty form name returns true, so print settings are always
      // unavailable in the base class.
      return processType_ == "印刷プレビュー" && !string.IsNullOrEmpty(formName_);
    }

    /// <summary>
    /// 行の編集。基底では入力中の明細の行を編集します（Clear=現在行に空行を挿入、InsertBegin=現在行を削除、
    /// Delete=上の行と入替、Insert=下の行と入替、Copy・Paste=行の複写）。継承先で帳票ごとの編集を加えます。
    /// </summary>
    protected virtual void RowEdit(FormMDIBase mdi_, DBEditType type_)
    {
      // Does nothing for read-only data or when no FormMDIBase is active; StateChange runs after
      // each edit.
      if (mdi_ != null && !_dataManager.IsReadOnly) {
        mdi_.RowEdit(type_);
        mdi_.StateChange();
      }
    }

    //--------------------------------------------------------------------
    // 子画面
    //--------------------------------------------------------------------

    private Form FindMdiChild(string formName_)
    {
      // Disposed forms are skipped, and only the first form whose Name matches is returned.
      return MdiChildren.FirstOrDefault(f => f.Name == formName_ && !f.IsDisposed);
    }

    /// <summary>指定の名前（"ID_KUBUN"）の子画面が開いているか</summary>
    protected bool IsMdiChildExistence(string formName_)
    {
      return FindMdiChild(formName_) != null;
    }

    /// <summary>指定の子画面をアクティブにします。</summary>
    protected void ActivateMdi(string formName_)
    {
      Form child = FindMdiChild(formName_);
      if (child != null) {
        // A minimized child is restored before being activated.
        if (child.WindowState == FormWindowState.Minimized) {
          child.WindowState = FormWindowState.Normal;
        }
        child.Activate();
      }
    }

    /// <summary>指定の子画面が開いていれば閉じます。</summary>
    protected void ChildFormClose(string formName_)
    {
      Form child = FindMdiChild(formName_);
      if (child != null) {
        child.Close();
      }
    }

    /// <summary>開いている子画面（無ければ null）</summary>
    protected FormMDIBase SearchChildForm(string formName_)
    {
      // Null both when the form is not open and when it is not a FormMDIBase.
      return FindMdiChild(formName_) as FormMDIBase;
    }

    /// <summary>
    /// 子画面をすべて閉じます。
    /// </summary>
    /// <returns>すべて閉じた場合 true（閉じるのを拒んだ画面があれば false）</returns>
    protected bool CloseMdiChild()
    {
      foreach (Form child in MdiChildren) {
        // A child can cancel its own closing and then stays undisposed; closing every child before
        // checking lets the result report any refusal.
        child.Close();
      }
      // True when every child is disposed, including when there are no children.
      return MdiChildren.All(f => f.IsDisposed);
    }

    /// <summary>
    /// 子画面をすべて再描画します。
    /// </summary>
    public void RedrawMDIChildren()
    {
      foreach (FormMDIBase child in MdiChildren.OfType<FormMDIBase>()) {
        child.ReDraw();
      }
    }

    /// <summary>
    /// アクティブな子画面に合わせて帳票メニューのツリーを選択します。
    /// </summary>
    protected void TreeActive()
    {
      if (ActiveMdiChild == null) {
        return;
      }
      // The node key equals the child form's Name, which is the report key "ID_KUBUN"; hidden
      // nodes are not selected.
      UltraTreeNode node = ultraTreeTyohyoMenu.GetNodeByKey(ActiveMdiChild.Name);
      if (node != null && node.Visible) {
        // The flag stays set while ActiveNode changes so the node click handler does not reopen
        // the report; finally clears it even on an exception.
        isTreeActivating = true;
        try {
          ultraTreeTyohyoMenu.ActiveNode = node;
        } finally {
          isTreeActivating = false;
        }
      }
    }

    /// <summary>
    /// 帳票の表示。帳票メニュー（ツリー・ツールバー）から "ID_KUBUN" と帳票名で呼ばれます。継承先で実装します。
    /// </summary>
    public virtual void TyouhyouShow(string key_, string text_)
    {
    }

    private void ultraTreeTyohyoMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      // Ignored while TreeActive is syncing the selection and for buttons other than the left; the
      // node passed is the one held in the clicked node's Tag.
      if (!isTreeActivating && e.Button == MouseButtons.Left) {
        TreeNodeShow(e.Node.Tag as UltraTreeNode);
      }
    }

    private void ultraTreeTyohyoMenu_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter) {
        // Enter opens the report of the tree's active node.
        TreeNodeShow(ultraTreeTyohyoMenu.ActiveNode);
      }
    }

    // 帳票のノードの帳票を表示します。MainMenu の ENABLED が false の帳票は、ツールバーのツールと同じく開きません。
    private void TreeNodeShow(UltraTreeNode node_)
    {
      // Root nodes (no Parent) are category headings and are never opened. `!false.Equals(...)`
      // blocks only a boolean false: a missing row (null), DBNull or true all open the report.
      if (node_ != null && node_.Parent != null && !false.Equals(FindMenuRow(node_.Key)?["ENABLED"])) {
        TyouhyouShow(node_.Key, node_.Text);
      }
    }

    //--------------------------------------------------------------------
    // 帳票メニュー
    //--------------------------------------------------------------------

    private DataTable MenuTable
    {
      // Null when the dataset has no MainMenu table; callers treat null as an empty menu.
      get { return _dataManager.T.Tables.Contains("MainMenu") ? _dataManager.T.Tables["MainMenu"] : null; }
    }

    private static string MenuKey(DataRow row_)
    {
      // Builds the shared tool, node and form key, for example ID "A01" and KUBUN "2" give
      // "A01_2"; a DBNull field adds nothing to the string.
      return row_["ID"] + "_" + row_["KUBUN"];
    }

    private DataRow FindMenuRow(string key_)
    {
      DataTable menu = MenuTable;
      // Deleted rows are skipped because their fields cannot be read; the search is a linear scan
      // that returns the first match.
      return menu == null ? null : menu.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && MenuKey(r) == key_);
    }

    private static string Quote(string s_)
    {
      // Quotes a value for DataTable.Select filters by doubling embedded single quotes, for
      // example O'Neil becomes 'O''Neil'.
      return "'" + s_.Replace("'", "''") + "'";
    }

    /// <summary>
    /// 区分 kubun_ の表示する帳票（MainMenu の VISIBLE）を、ツールバーのポップアップ parentKey_ と
    /// ツリーのルート parentKey_ の下に "ID_KUBUN" のキーで作ります（作り直します）。
    /// </summary>
    public virtual void SetMenuList(string kubun_, string parentKey_)
    {
      DataTable menu = MenuTable;
      if (menu == null) {
        return;
      }
      // Old tools and nodes of this category are removed first so that rebuilding does not leave
      // duplicates.
      MenuClear(kubun_, parentKey_);

      if (!ultraToolbarsManager1.Tools.Exists(parentKey_)) {
        // A missing category popup is created with its key as its caption.
        PopupMenuTool popup = new PopupMenuTool(parentKey_);
        popup.SharedProps.Caption = parentKey_;
        ultraToolbarsManager1.Tools.Add(popup);
      }
      //ツリーのルートはメインメニューに置かれた区分だけ
      UltraTreeNode root = null;
      if (ultraTreeTyohyoMenu.Nodes.Exists(parentKey_)) {
        root = ultraTreeTyohyoMenu.Nodes[parentKey_];
      } else if (UtilityToolbar.IsContainTool(ultraToolbarsManager1, parentKey_)) {
        root = new UltraTreeNode(parentKey_, parentKey_);
        ultraTreeTyohyoMenu.Nodes.Add(root);
        SortTreeRoots();
      }
      // Without a tree root, null is passed for the node collection, so only toolbar tools are
      // built.
      AddMenuItems(menu, kubun_, "", (PopupMenuTool)ultraToolbarsManager1.Tools[parentKey_], root == null ? null : root.Nodes);
      if (root != null) {
        root.Expanded = true;
      }
    }

    // 親帳票 parentId_ の子（トップは PARENT_ID が空）をツールとノードにします。
    private void AddMenuItems(DataTable menu_, string kubun_, string parentId_, PopupMenuTool popup_, TreeNodesCollection nodes_)
    {
      // At the top level the filter reads, for kubun "2", KUBUN = '2' AND VISIBLE = true AND
      // PARENT_ID = ''; nested levels also require PARENT_KUBUN. Rows come out ordered by SORT.
      string filter = "KUBUN = " + Quote(kubun_) + " AND VISIBLE = true AND PARENT_ID = " + Quote(parentId_);
      if (parentId_ != "") {
        filter += " AND PARENT_KUBUN = " + Quote(kubun_);
      }
      foreach (DataRow row in menu_.Select(filter, "SORT")) {
        string key = MenuKey(row);
        string caption = row["CAPTION"].ToString();
        // A row with at least one visible child row under this category becomes a popup, and the
        // method recurses into it below.
        bool hasChild = menu_.Select("PARENT_ID = " + Quote(row["ID"].ToString()) + " AND PARENT_KUBUN = " + Quote(kubun_) + " AND VISIBLE = true").Length > 0;
        // Any tool left with the same key is removed before the new one is added, so repeated
        // builds reuse the key.
        if (ultraToolbarsManager1.Tools.Exists(key)) {
          ultraToolbarsManager1.Tools.Remove(ultraToolbarsManager1.Tools[key]);
        }
        ToolBase tool = hasChild ? (ToolBase)new PopupMenuTool(key) : new ButtonTool(key);
        tool.SharedProps.Caption = caption;
        // A non-boolean ENABLED such as DBNull leaves the tool enabled.
        tool.SharedProps.Enabled = !(row["ENABLED"] is bool) || (bool)row["ENABLED"];
        ultraToolbarsManager1.Tools.Add(tool);
        // The tool is added to the root tool collection first and then placed in the parent popup
        // by key.
        popup_.Tools.AddTool(key);

        UltraTreeNode node = new UltraTreeNode(key, caption);
        // The node is created either way but added only when there is a tree level to hold it; the
        // recursion then also receives null.
        if (nodes_ != null) {
          nodes_.Add(node);
        }
        if (hasChild) {
          AddMenuItems(menu_, kubun_, row["ID"].ToString(), (PopupMenuTool)tool, nodes_ == null ? null : node.Nodes);
        }
      }
    }

    // ツリーのルートをメインメニューのポップアップと同じ順に並べます。
    private void SortTreeRoots()
    {
      UltraToolbar main = ultraToolbarsManager1.Toolbars["MainMenu"];
      List<UltraTreeNode> roots = ultraTreeTyohyoMenu.Nodes.ToList();
      // Roots that are not on the MainMenu toolbar sort last (int.MaxValue), and OrderBy is
      // stable, so they keep their relative order.
      List<UltraTreeNode> sorted = roots.OrderBy(n => main.Tools.IndexOf(n.Key) < 0 ? int.MaxValue : main.Tools.IndexOf(n.Key)).ToList();
      // The tree is rebuilt only when the order actually changes.
      if (!roots.SequenceEqual(sorted)) {
        ultraTreeTyohyoMenu.Nodes.Clear();
        sorted.ForEach(n => ultraTreeTyohyoMenu.Nodes.Add(n));
      }
    }

    /// <summary>
    /// SetMenuList が作った区分 kubun_ のツールとツリーのノードを消します。
    /// </summary>
    protected void MenuClear(string kubun_, string parentKey_)
    {
      if (ultraToolbarsManager1.Tools.Exists(parentKey_) && ultraToolbarsManager1.Tools[parentKey_] is PopupMenuTool) {
        // The suffix "_" + kubun matches the endings of keys built by MenuKey for this category.
        RemoveChildTools((PopupMenuTool)ultraToolbarsManager1.Tools[parentKey_], "_" + kubun_);
      }
      if (ultraTreeTyohyoMenu.Nodes.Exists(parentKey_)) {
        // Only the children are cleared; the category root node itself stays.
        ultraTreeTyohyoMenu.Nodes[parentKey_].Nodes.Clear();
      }
    }

    // ポップアップの中のツール（キーが suffix_ で終わるもの、孫まで）を消します。
    private void RemoveChildTools(PopupMenuTool popup_, string suffix_)
    {
      // Iterates a copy of the popup's tools, because tools are removed from the manager during
      // the loop.
      foreach (ToolBase child in popup_.Tools.ToList()) {
        // Tools whose key lacks the suffix, or that have no root tool, are left in place.
        if (!child.Key.EndsWith(suffix_) || !ultraToolbarsManager1.Tools.Exists(child.Key)) {
          continue;
        }
        ToolBase root = ultraToolbarsManager1.Tools[child.Key];
        if (root is PopupMenuTool) {
          // Grandchildren are removed before their parent popup, depth first.
          RemoveChildTools((PopupMenuTool)root, suffix_);
        }
        ultraToolbarsManager1.Tools.Remove(root);
      }
    }

    /// <summary>
    /// ツールの表示/非表示（帳票区分のキーはツリーのルートも）。無いキーは無視します。
    /// </summary>
    protected void MenuVisibleSet(string key_, bool visible_)
    {
      // Each of the three targets is optional, and a missing one is skipped.
      if (ultraToolbarsManager1.Tools.Exists(key_)) {
        ultraToolbarsManager1.Tools[key_].SharedProps.Visible = visible_;
      }
      if (ultraTreeTyohyoMenu.Nodes.Exists(key_)) {
        ultraTreeTyohyoMenu.Nodes[key_].Visible = visible_;
      }
      foreach (ToolStripItem item in ContextMenuItems(key_)) {
        item.Visible = visible_;
      }
    }

    /// <summary>
    /// ツールの使用可/不可（右クリックメニューの同じ項目も。帳票区分のキーはツリーのルートの表示も）。
    /// 無いキーは無視します。
    /// </summary>
    protected void MenuEnableSetSub(string key_, bool enabled_)
    {
      if (ultraToolbarsManager1.Tools.Exists(key_)) {
        ultraToolbarsManager1.Tools[key_].SharedProps.Enabled = enabled_;
      }
      if (ultraTreeTyohyoMenu.Nodes.Exists(key_)) {
        // For a category key, "enabled" controls whether the tree root is visible, not whether it
        // is enabled.
        ultraTreeTyohyoMenu.Nodes[key_].Visible = enabled_;
      }
      foreach (ToolStripItem item in ContextMenuItems(key_)) {
        item.Enabled = enabled_;
      }
    }

    private IEnumerable<ToolStripItem> ContextMenuItems(string key_)
    {
      // Depth-first walk over the context menu and all nested drop-down items. Evaluation is lazy,
      // and every item whose Tag equals the key is yielded, including several with the same key; a
      // null Tag never matches.
      Stack<ToolStripItemCollection> stack = new Stack<ToolStripItemCollection>();
      stack.Push(contextMenuStrip1.Items);
      while (stack.Count > 0) {
        foreach (ToolStripItem item in stack.Pop()) {
          if (key_.Equals(item.Tag)) {
            yield return item;
          }
          if (item is ToolStripMenuItem) {
            stack.Push(((ToolStripMenuItem)item).DropDownItems);
          }
        }
      }
    }

    /// <summary>
    /// 共通のツールの使用可/不可をデータとアクティブな子画面の状態に合わせます。
    /// </summary>
    public virtual void MenuEnableSet()
    {
      bool alive = _dataManager.IsDataAlive;
      bool writable = alive && !_dataManager.IsReadOnly;
      bool child = ActiveMdiChild is FormMDIBase;

      // Save is enabled for writable data that is either modified or has never been saved, so
      // untouched new data can still be saved.
      MenuEnableSetSub("上書き", writable && (_dataManager.Modified || string.IsNullOrEmpty(_dataManager.FilePath)));
      MenuEnableSetSub("閉じる", alive);
      // Without an active FormMDIBase, the row and column tools, clipboard tools and item editing
      // are all disabled; when one is active they are left as they are.
      if (!child) {
        foreach (string key in ROW_TOOLS.Concat(COLUMN_TOOLS)) {
          MenuEnableSetSub(key, false);
        }
        ChangeCellEditState(new CellEditState());
        ChangeSelectComboBox(false);
      }
      //最近開いたデータはデータを開いていないときに表示
      UCDataListRecentOpen.Visible = !alive;
    }

    /// <summary>
    /// 情報バーのツールの使用可否を決め、使えない（データが無い）ときは項目名だけの表示に戻します。
    /// 値の表示（SetHojinJohoBarCaption）はデータがある間そのまま残します。
    /// </summary>
    protected void MenuTextInitialize(string key_, string caption_, bool enabled_)
    {
      if (ultraToolbarsManager1.Tools.Exists(key_)) {
        // The caption is reset to the label only when disabling, so a value shown while enabled
        // stays until data is gone.
        if (!enabled_) {
          ultraToolbarsManager1.Tools[key_].SharedProps.Caption = caption_;
        }
        ultraToolbarsManager1.Tools[key_].SharedProps.Enabled = enabled_;
      }
    }

    /// <summary>
    /// 情報バーのツールに「項目名：値」を表示します。
    /// </summary>
    protected void SetHojinJohoBarCaption(string key_, string caption_, string value_)
    {
      if (ultraToolbarsManager1.Tools.Exists(key_)) {
        // For example, label "データ名" and value "abc" show "データ名：abc", joined by a full-width colon.
        ultraToolbarsManager1.Tools[key_].SharedProps.Caption = caption_ + "：" + value_;
      }
    }

    /// <summary>
    /// メインメニューの index_ の位置に帳票区分のポップアップを置きます（既にあれば表示と名前だけ）。
    /// </summary>
    protected void AddToolPopup(int index_, string key_, string caption_, bool visible_)
    {
      if (!ultraToolbarsManager1.Tools.Exists(key_)) {
        ultraToolbarsManager1.Tools.Add(new PopupMenuTool(key_));
      }
      ToolBase popup = ultraToolbarsManager1.Tools[key_];
      popup.SharedProps.Caption = caption_;
      popup.SharedProps.Visible = visible_;
      UltraToolbar main = ultraToolbarsManager1.Toolbars["MainMenu"];
      if (!main.Tools.Exists(key_)) {
        // The index is clamped to 0..Count, so index 10 with four tools inserts at the end; a
        // popup already on the main menu keeps its position.
        main.Tools.InsertTool(Math.Min(Math.Max(index_, 0), main.Tools.Count), key_);
      }
    }

    /// <summary>
    /// 帳票区分のポップアップ（中の帳票のツールも）とツリーのルートを除きます。
    /// </summary>
    protected void RemoveToolPopup(string key_)
    {
      if (ultraToolbarsManager1.Tools.Exists(key_)) {
        ToolBase popup = ultraToolbarsManager1.Tools[key_];
        if (popup is PopupMenuTool) {
          RemoveChildTools((PopupMenuTool)popup, "_");
        }
        // The popup itself is removed only after its child tools have been handled.
        ultraToolbarsManager1.Tools.Remove(popup);
      }
      if (ultraTreeTyohyoMenu.Nodes.Exists(key_)) {
        ultraTreeTyohyoMenu.Nodes.Remove(ultraTreeTyohyoMenu.Nodes[key_]);
      }
    }

    //--------------------------------------------------------------------
    // 子画面・データの状態
    //--------------------------------------------------------------------

    /// <summary>
    /// 情報バー（データ名）とステータスバーを更新します。DataChange でも呼ばれます（引数は null 可）。
    /// </summary>
    protected virtual void JohoBarChange(object sender_, EventArgs eventArgs_)
    {
      // "" without data, "新規データ" for unsaved data, otherwise the file name without folder or
      // extension, for example "abc" for a path ending in "abc.lmd".
      string name = !_dataManager.IsDataAlive ? "" : string.IsNullOrEmpty(_dataManager.FilePath) ? "新規データ" : Path.GetFileNameWithoutExtension(_dataManager.FilePath);
      // Disabling resets the caption to the bare label; with data present the label and name are
      // shown right after.
      MenuTextInitialize("データ名", "データ名", _dataManager.IsDataAlive);
      if (_dataManager.IsDataAlive) {
        SetHojinJohoBarCaption("データ名", "データ名", name);
      }
      StatusTextSet();
    }

    // ステータスバー：データ名、読取専用・未保存・再計算待ち
    private void StatusTextSet()
    {
      string text = "";
      if (_dataManager.IsDataAlive) {
        text = string.IsNullOrEmpty(_dataManager.FilePath) ? "新規データ" : _dataManager.FilePath;
        // Read-only takes precedence over unsaved, so only one of the two marks appears; the
        // recalculation note can follow either one.
        if (_dataManager.IsReadOnly) {
          text += "（読取専用）";
        } else if (_dataManager.Modified) {
          text += "（未保存）";
        }
        if (_dataManager.RecalculateFlag) {
          text += "　再計算が必要です";
        }
      }
      ultraStatusBar1.Panels["StatusText"].Text = text;
    }

    /// <summary>データの変更状態が変わったとき（上書きの使用可と表示）</summary>
    protected void ChangeSaveState(object sender, EventArgs e)
    {
      // Uses the same save-enable rule as MenuEnableSet, then refreshes the status text.
      MenuEnableSetSub("上書き", _dataManager.IsDataAlive && !_dataManager.IsReadOnly
                             && (_dataManager.Modified || string.IsNullOrEmpty(_dataManager.FilePath)));
      StatusTextSet();
    }

    // 再計算待ちの状態が変わったとき
    private void ChangeRecalcState(object sender, EventArgs e)
    {
      StatusTextSet();
    }

    /// <summary>
    /// 入力中のセルに合わせて切り取り・コピー・貼り付けの使用可を設定します（既定の状態は全て不可）。
    /// </summary>
    protected void ChangeCellEditState(CellEditState state_)
    {
      // The state comes from the focused editor itself: copy needs text, paste needs a writable
      // editor and data, and cut needs both.
      TextBoxBase editor = ActiveEditor() as TextBoxBase;
      bool canEdit = editor != null && !editor.ReadOnly && !_dataManager.IsReadOnly;
      bool hasText = editor != null && editor.TextLength > 0;
      MenuEnableSetSub("切り取り", canEdit && hasText);
      MenuEnableSetSub("コピー", hasText);
      MenuEnableSetSub("貼り付け", canEdit);
    }

    /// <summary>上書き/挿入モードの表示</summary>
    protected void ChangeOverWriteState(bool isOverWrite_)
    {
      上書きToolStripMenuItem.Checked = isOverWrite_;
    }

    /// <summary>選択項目（コンボ）の入力中は項目の編集を使用可にします。</summary>
    protected void ChangeSelectComboBox(bool isComboBox_)
    {
      // Item editing needs a combo-box input and writable data.
      MenuEnableSetSub("項目の編集", isComboBox_ && !_dataManager.IsReadOnly);
    }

    /// <summary>
    /// 行の編集ツールの使用可を設定します（IsTop=上へ移動、IsBottom=下へ移動）。
    /// 列を編集できる入力画面は無いので、列の編集ツールは使用不可のままです。
    /// </summary>
    protected void ChangeRowEditState(RowEditState state_)
    {
      // The flags follow the order of ROW_TOOLS, so each flag sets the tool at the same index; the
      // matching column tool is disabled each time.
      bool[] flags = { state_.IsInsert, state_.IsDelete, state_.IsCopy, state_.IsPaste, state_.IsTop, state_.IsBottom };
      for (int i = 0; i < flags.Length; i++) {
        MenuEnableSetSub(ROW_TOOLS[i], flags[i]);
        MenuEnableSetSub(COLUMN_TOOLS[i], false);
      }
    }

    /// <summary>複数ページの子画面ではページ変更ツールバーを表示します。</summary>
    protected void ChangePageState(bool isMultiPage_)
    {
      // The page toolbar's visibility and both page tools follow the same flag.
      ultraToolbarsManager1.Toolbars["ページ変更ツールバー"].Visible = isMultiPage_;
      MenuEnableSetSub("前のページ", isMultiPage_);
      MenuEnableSetSub("次のページ", isMultiPage_);
    }

    /// <summary>互換チェックのペインを閉じます。</summary>
    protected void SchemaErrorDockClose(object sender, EventArgs e)
    {
      UtilityDockMan.SchemaCheckPaneForceOpenClose(ultraDockManager1, false);
    }

    protected override void OnMdiChildActivate(EventArgs e)
    {
      base.OnMdiChildActivate(e);
      // Refreshed on every change of active child: the captions of the open, undisposed children,
      // joined with a full-width space.
      ultraStatusBar1.Panels["MDIList"].Text = string.Join("　", MdiChildren.Where(f => !f.IsDisposed).Select(f => f.Text).ToArray());
    }

    //--------------------------------------------------------------------
    // 起動時の処理
    //--------------------------------------------------------------------

    /// <summary>
    /// 旧iniファイル（実行ファイル名.ini）の「名前=値」を設定に移します。
    /// </summary>
    protected virtual void IniFileMove()
    {
      // The ini file sits beside the executable with the same base name, for example "Lambda.exe"
      // gives "Lambda.ini".
      string ini = Path.ChangeExtension(Application.ExecutablePath, ".ini");
      if (!File.Exists(ini)) {
        return;
      }
      foreach (string line in File.ReadAllLines(ini)) {
        int eq = line.IndexOf('=');
        // The name is the text before the first '='; lines with no '=' or a leading '=' are
        // skipped, and only names matching a public field of Setting are applied.
        FieldInfo field = eq <= 0 ? null : typeof(Setting).GetField(line.Substring(0, eq).Trim());
        if (field == null) {
          continue;
        }
        string value = line.Substring(eq + 1).Trim();
        // A bool becomes true for "1" or "true" in any case and false for anything else; fields
        // that are neither bool nor string are ignored.
        if (field.FieldType == typeof(bool)) {
          field.SetValue(configManager.Setting, value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase));
        } else if (field.FieldType == typeof(string)) {
          field.SetValue(configManager.Setting, value);
        }
      }
    }

    /// <summary>
    /// 旧リストファイルの移行。継承先で実装します。
    /// </summary>
    protected virtual void OldListMove()
    {
    }

    /// <summary>
    /// 画面の文字（メイリオがあればメイリオ）
    /// </summary>
    private void AppStyleLoad()
    {
      using (InstalledFontCollection fonts = new InstalledFontCollection()) {
        // The family is matched by its Japanese and its English name, since either may be
        // reported.
        containMeiryo = fonts.Families.Any(f => f.Name == "メイリオ" || f.Name == "Meiryo");
      }
      if (containMeiryo) {
        Font = new Font("メイリオ", 9F);
      }
    }

    // 起動できないとき：理由を M85 で示して閉じます。
    private bool StartCheckError(string reason_)
    {
      // Shows M85 with the reason, closes the window and returns false, so each check can return
      // this result directly.
      messageManagerLambda.MessageShow("M85", new string[] { reason_ });
      Close();
      return false;
    }

    /// <summary>
    /// 画面の解像度が画面の最小サイズ以上か
    /// </summary>
    private bool ResolutionCheck()
    {
      Rectangle screen = Screen.PrimaryScreen.Bounds;
      // Compares the primary screen's bounds with the form's MinimumSize; a 1024×768 screen
      // against a 1280×720 minimum fails on width.
      if (screen.Width >= MinimumSize.Width && screen.Height >= MinimumSize.Height) {
        return true;
      }
      return StartCheckError("画面の解像度が不足しています（" + MinimumSize.Width + "×" + MinimumSize.Height + " 以上が必要です）");
    }

    /// <summary>
    /// 実行環境：プログラムのフォルダがあり、構成ファイル（DLL）のバージョンが合っているか
    /// </summary>
    private bool DriveCheck()
    {
      if (!Directory.Exists(Application.StartupPath)) {
        return StartCheckError("プログラムのフォルダにアクセスできません：" + Application.StartupPath);
      }
      // An empty string means every file version matched; otherwise the returned text names the
      // mismatch.
      string dll = DLLVersionCheck();
      if (dll != "") {
        return StartCheckError("プログラムの構成ファイルのバージョンが一致しません：" + dll);
      }
      return true;
    }

    /// <summary>
    /// ユーザ管理：サインインのモジュールの代わりの簡単なもの（誰でも利用できます）
    /// </summary>
    private bool LoginUserCheck()
    {
      return true;
    }

    /// <summary>
    /// 起動パスワード：サインインのモジュールの代わりの簡単なもの（確認しません）
    /// </summary>
    private bool PasswordCheck()
    {
      return true;
    }

    /// <summary>
    /// 外部アップデートの結果を表示し、force_ のときはダウンロードページから更新を始めます
    /// （更新するファイルがあれば更新プログラムを起動して終了します）。
    /// </summary>
    private void FendevioUpdateShow(bool force_)
    {
      // A pending update result is shown once, and the flag is cleared before the message appears.
      if (hasUpdateResult) {
        hasUpdateResult = false;
        if (isUpdateSuccess) {
          MessageManager.SimpleMessageShow("アップデート", "アップデートが完了しました。", "", "", MessageIconType.Information);
        } else {
          MessageManager.SimpleMessageShow("アップデート", "アップデートに失敗しました。", updateErrorMessage, "", MessageIconType.Error);
        }
      }
      if (!force_) {
        return;
      }
      string files = SearchUpdateFile(DownloadPageShow());
      // An empty result from SearchUpdateFile means there is nothing to update.
      if (files == "") {
        return;
      }
      // The arguments are the quoted file list, "ServerURL=" plus the server address, and
      // optionally "UpdateTestMode".
      string args = "\"" + files + "\" ServerURL=" + serverURL + (updateTestMode ? " UpdateTestMode" : "");
      // ShellExecute returns a value above 32 on success; only then does the window close, and on
      // failure it stays open.
      if ((long)ShellExecute(Handle, "open", Path.Combine(Application.StartupPath, UPDATE_PROGRAM), args, Application.StartupPath, 1) > 32) {
        Close();
      }
    }

    /// <summary>
    /// インストールされているファイルのバージョン（無ければ ""）
    /// </summary>
    private string GetVersion(string fileName_)
    {
      string path = Path.Combine(Application.StartupPath, fileName_);
      // A missing file or a file without version information gives "".
      return File.Exists(path) ? (FileVersionInfo.GetVersionInfo(path).FileVersion ?? "") : "";
    }

    /// <summary>
    /// 互換チェックの定義の読込。基底では定義を持つ SchemaCheck.dll があるかを確かめます。
    /// </summary>
    protected virtual bool SchemaMapFileLoad()
    {
      // The path is stored even when the file is missing; the result only reports whether it
      // exists.
      schemaCheckFileName = Path.Combine(Application.StartupPath, SCHEMACHECK_FILE);
      return File.Exists(schemaCheckFileName);
    }

    /// <summary>
    /// 情報バー：データ名と継承先が表示する項目（申告の種類・青白区分など）を項目名だけにします。
    /// </summary>
    private void DataInformationToolbarInitialize()
    {
      if (!ultraToolbarsManager1.Toolbars.Exists("情報ツールバー")) {
        return;
      }
      // Every tool on the information toolbar is disabled first; JohoBarChange then re-enables the
      // data name when data is loaded.
      foreach (ToolBase tool in ultraToolbarsManager1.Toolbars["情報ツールバー"].Tools) {
        MenuEnableSetSub(tool.Key, false);
      }
      JohoBarChange(null, null);
    }

    /// <summary>
    /// 最近開いたデータの一覧：ダブルクリックで開き、列の設定を読み込みます。
    /// </summary>
    private void RecentDataListInitialize()
    {
      // Choosing a file in the list goes through FileOpenProc, so the save confirmation runs
      // first.
      UCDataListRecentOpen.FileSelected += FileOpenProc;
      UCDataListRecentOpen.LoadGridSetting();
    }

    /// <summary>
    /// 帳票メニューのツールチップ
    /// </summary>
    private void TreeTooltipInitialize()
    {
      // The tooltip info is kept so SetTooltipEnabled can toggle it later; its null check covers
      // calls made before this runs.
      treeToolTipInfo = ultraToolTipManager1.GetUltraToolTip(ultraTreeTyohyoMenu);
      SetTooltipEnabled();
    }

    /// <summary>
    /// 設定に合わせてツールチップを表示/非表示にします。
    /// </summary>
    protected virtual void SetTooltipEnabled()
    {
      // Default leaves tooltip display to the tooltip manager, while False turns it off.
      DefaultableBoolean enabled = configManager.Setting.IsTooltipShow ? DefaultableBoolean.Default : DefaultableBoolean.False;
      if (treeToolTipInfo != null) {
        treeToolTipInfo.Enabled = enabled;
      }
      ultraToolTipManager1.GetUltraToolTip(ultraButtonMenuSet).Enabled = enabled;
    }

    /// <summary>
    /// オプション設定の反映：ツールチップ、開発メニュー、入力画面の配色
    /// </summary>
    protected virtual void AfterOptionSetProc()
    {
      SetTooltipEnabled();
      // The debug menu is shown only in debug mode.
      MenuVisibleSet("デバッグ", configManager.Setting.IsDebugMode);
      foreach (FormMDIBase child in MdiChildren.OfType<FormMDIBase>()) {
        // Each child gets the color index before the redraw, so the new colors appear at once.
        child.CalcColor = configManager.Setting.ColorIndex;
      }
      RedrawMDIChildren();
    }

    /// <summary>
    /// 旧版で保存されたツールバー配置に基底のツールが欠けていれば起動時の配置に戻し、
    /// 前回のデータの帳票メニューを消します。継承先でツールを追加します。
    /// </summary>
    protected virtual void ToolBarVersionUp()
    {
      string[] tools = { "デバッグ", "非圧縮", "繰越変換モード", "上書き", "データ名" };
      string[] bars = { "MainMenu", "Gyo_Edit_ToolBar", "ページ変更ツールバー", "情報ツールバー" };
      // If any expected tool or toolbar is missing from the loaded layout, the layout is reloaded
      // from the component settings.
      if (!tools.All(ultraToolbarsManager1.Tools.Exists) || !bars.All(ultraToolbarsManager1.Toolbars.Exists)) {
        ultraToolbarsManager1.LoadComponentSettings();
      }
      MenuInitialize();
    }

    /// <summary>
    /// 継承先が起動時に行うツールの設定。レイアウトの初期化でデザイナの配置に戻した後にも行います。
    /// </summary>
    protected virtual void ToolBarSetup()
    {
    }

    /// <summary>
    /// ツールバーとドッキングの配置を起動時の状態に戻します。
    /// </summary>
    /// <returns>戻した場合 true</returns>
    protected virtual bool UltraSettingReset()
    {
      try {
        // BeginUpdate is paired with EndUpdate in finally, so toolbar painting resumes even if a
        // step throws.
        ultraToolbarsManager1.BeginUpdate();
        try {
          ultraToolbarsManager1.LoadComponentSettings();
          ToolBarVersionUp();
          MenuVisibleSet("デバッグ", configManager.Setting.IsDebugMode);
          // The page toolbar stays hidden until a child reports multiple pages through
          // ChangePageState.
          ultraToolbarsManager1.Toolbars["ページ変更ツールバー"].Visible = false;
          DataInformationToolbarInitialize();
          //起動時と同じ順：メニューの使用可の設定の後に継承先のツールの設定
          MenuEnableSet();
          ToolBarSetup();
          if (_dataManager.IsDataAlive) {
            // Report menus are rebuilt from the current data only when data is loaded, since the
            // toolbar layout was just reloaded.
            LoadMenu();
          }
          //ツールを開いている子画面の状態に戻す
          (ActiveMdiChild as FormMDIBase)?.StateChange();
        } finally {
          ultraToolbarsManager1.EndUpdate();
        }
        // The dock layout is restored only after the toolbar update has ended.
        DockSettingLoad(DOCKSETTING_DEFAULT);
        return true;
      } catch (Exception) {
        return false;
      }
    }
  }
}
