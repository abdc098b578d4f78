//******************************************************************************
//
//	FormMainBase：データファイルの画面（開く・バックアップ・削除・ステータス変更・一括変更・繰越・設定）の処理
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
  public partial class FormMainBase
  {
    /// <summary>メッセージ：データを開けない（&lt;0&gt; = ファイル、&lt;1&gt; = 理由）</summary>
    protected const string MESSAGEID_OPENERROR = "M141";

    /// <summary>メッセージ：他で使用中のため読取専用で開いた（&lt;0&gt; = ファイル）</summary>
    protected const string MESSAGEID_READONLY = "M142";

    /// <summary>メッセージ：一括処理の結果（&lt;0&gt; = 処理、&lt;1&gt; = ファイルごとの結果）</summary>
    protected const string MESSAGEID_RESULT = "M144";

    /// <summary>
    /// 画面の位置と大きさを設定から戻して表示し、閉じたら記録します。
    /// </summary>
    /// <returns>OK で閉じた場合 true</returns>
    private bool DialogShow(Form form_)
    {
      // Restores the saved position and size before showing. The setting is saved again after
      // closing, whatever the dialog result.
      configManager.Setting.LoadFormSetting(form_, false);
      bool ok = form_.ShowDialog(this) == DialogResult.OK;
      configManager.Setting.SaveFormSetting(form_);
      return ok;
    }

    /// <summary>一括処理の結果を表示します（最近開いたデータの一覧も処理後のファイルに合わせます）</summary>
    private void ResultMessageShow(string title_, List<string> results_)
    {
      configManager.Setting.RefreshOpenFileLog();
      // The file results are joined one per line into the second message parameter.
      messageManagerLambda.MessageShow(MESSAGEID_RESULT, new string[] { title_, string.Join(Environment.NewLine, results_.ToArray()) }, this);
    }

    /// <summary>
    /// データを開く画面で選んだデータを開きます（保存確認の後、子画面を閉じて読み込み、メニューを作ります）。
    /// 他で使用中のデータは読取専用で開きます。
    /// </summary>
    /// <param name="isAddOpenLog_">最近開いたデータに加える（準備入力では false）</param>
    /// <returns>開いた場合 true（呼出元が基本情報を表示します）</returns>
    protected bool FormOpenShowProc(FormOpen form_, string title_, string subId_, DialogPropertyEdit propertyEdit_, bool isAddOpenLog_ = true)
    {
      form_.Text = title_;
      form_.DataManager = _dataManager;
      form_.PropertyEdit = propertyEdit_;
      form_.ListPrint = ds => ListPrint("DATLST", ds);
      // The order matters and each step short-circuits. If the dialog is cancelled, the save
      // confirmation is refused, or the child windows cannot close, nothing is loaded and the
      // current data stays open.
      if (!DialogShow(form_) || !SaveWithConfirm(subId_, title_) || !CloseMdiChild()) {
        return false;
      }
      try {
        // Uses lambdaStorage when it is set and keeps the current storage otherwise.
        _dataManager.StorageForLoad = lambdaStorage ?? _dataManager.StorageForLoad;
        _dataManager.Load(form_.FileName);
      } catch (Exception ex) {
        // On failure M141 shows the file and the reason, and the method returns false without
        // adding a recent-file entry or rebuilding menus; the child windows are already closed by
        // then.
        messageManagerLambda.MessageShow(MESSAGEID_OPENERROR, new string[] { form_.FileName, ex.Message }, this);
        return false;
      }
      // The file is added only when the caller allows it and IsAddOpenLog() also returns true.
      if (isAddOpenLog_ && IsAddOpenLog()) {
        configManager.Setting.AddOpenFileLog(form_.FileName);
      }
      LoadMenu();
      MenuEnableSet();
      JohoBarChange(null, null);
      if (_dataManager.IsReadOnly) {
        // Shown after the menus are rebuilt, so the message appears over the newly loaded data.
        messageManagerLambda.MessageShow(MESSAGEID_READONLY, new string[] { Path.GetFileName(form_.FileName) }, this);
      }
      return true;
    }

    /// <summary>
    /// バックアップ・リストアの画面
    /// </summary>
    protected void FormBackUpShowProc(FormBackup form_, string title_)
    {
      form_.Text = title_;
      // The log form is optional; when present, its print goes to ListPrint with id "LOGLST".
      if (form_.BackupLogForm != null) {
        form_.BackupLogForm.ListPrint = ds => ListPrint("LOGLST", ds);
      }
      DialogShow(form_);
      // Runs whether or not the dialog ended with OK.
      configManager.Setting.RefreshOpenFileLog();
    }

    /// <summary>
    /// 一覧を印刷します（DATLST：データを開く画面のデータの一覧、LOGLST：バックアップ・リストアのログ）。印刷は製品の画面が行います。
    /// </summary>
    protected virtual void ListPrint(string id_, DataSet ds_)
    {
    }

    /// <summary>
    /// データの削除・ステータス変更の画面。行った結果を表示します。
    /// </summary>
    protected void DeleteStatusFormShowProc(FormOpen form_, DialogPropertyEdit propertyEdit_)
    {
      form_.DataManager = _dataManager;
      form_.PropertyEdit = propertyEdit_;
      // Results are shown only when the dialog closes with OK.
      if (DialogShow(form_)) {
        ResultMessageShow(form_.Text, form_.Results);
      }
    }

    /// <summary>
    /// 税理士基本情報一括変更：データを選び、税理士情報マスターで選んだ税理士を各データに書き込んで
    /// 計算（calculatePartExecute）し、保存します。
    /// </summary>
    /// <param name="columnSet_">データの一覧の列の設定</param>
    protected void ZeirishiIkkatuProc(FormSearch form_, Action<UserControlDataList, bool> columnSet_)
    {
      form_.Text = "税理士基本情報一括変更";
      form_.DataManager = _dataManager;
      columnSet_(form_.DataList, true);
      if (!DialogShow(form_)) {
        return;
      }
      // The using block disposes the master form on every path, including cancel.
      using (FormZeirishiMaster master = new FormZeirishiMaster()) {
        master.IsSelectMode = true;
        master.MessageMan = messageManagerLambda;
        if (!DialogShow(master)) {
          return;
        }
        ZeirishiEntry entry = master.SelectedEntry;
        // The same selected entry is written to every chosen file. The path function returns each
        // path unchanged, unlike FormKurikoshiShowProc, which returns a new free path.
        List<string> results = DataFileUtility.Execute(_dataManager, form_.FileNames, dm => {
          FormZeirishiMaster.ZeirishiSet(dm, entry);
          // Recalculation happens only when the calculation hook is set.
          if (dm.calculatePartExecute != null) {
            dm.calculatePartExecute(dm, EventArgs.Empty);
          }
        }, path => path);
        ResultMessageShow(form_.Text, results);
      }
    }

    /// <summary>
    /// データ繰越・変換など：選んだ元のデータそれぞれを読み込んで proc_ を行い、
    /// 画面を開く前のデータのフォルダに（同名があれば「名前(2)」で）保存します。元のデータは変わりません。
    /// </summary>
    /// <param name="isAddOpenLog_">作ったデータを最近開いたデータに加える（準備データ作成では false）</param>
    protected void FormKurikoshiShowProc(FormOpen form_, Action<DataManager> proc_, string title_, string subId_, DialogPropertyEdit propertyEdit_, bool isAddOpenLog_ = true)
    {
      // The save confirmation comes before the dialog; refusing it ends the process with no dialog
      // shown.
      if (!SaveWithConfirm(subId_, title_)) {
        return;
      }
      // Captured because the dialog can change DataFileUtility.DataFolder. It is restored right
      // after the dialog, and new files go to this earlier folder.
      string saveFolder = DataFileUtility.DataFolder;
      form_.Text = title_;
      form_.CheckUse = true;
      form_.DataManager = _dataManager;
      form_.PropertyEdit = propertyEdit_;
      bool ok = DialogShow(form_);
      DataFileUtility.DataFolder = saveFolder;
      if (!ok) {
        return;
      }
      List<string> saved = new List<string>();
      // Created beforehand so saving does not fail if the folder no longer exists.
      Directory.CreateDirectory(saveFolder);
      //変換の後（市区町村コードの消去など）の値で計算し直して保存します
      List<string> results = DataFileUtility.Execute(_dataManager, form_.FileNames, dm => {
        proc_(dm);
        if (dm.calculateAllExecute != null) {
          dm.calculateAllExecute(dm, EventArgs.Empty);
        }
      }, path => {
        // Each save path is recorded so the files created can be added to the recent list
        // afterwards.
        string savePath = DataFileUtility.GetFreePath(saveFolder, Path.GetFileName(path));
        saved.Add(savePath);
        return savePath;
      });
      if (isAddOpenLog_) {
        // Only paths that exist afterwards are added, so a file whose processing failed never
        // reaches the recent list.
        saved.FindAll(File.Exists).ForEach(configManager.Setting.AddOpenFileLog);
      }
      ResultMessageShow(title_, results);
    }

    /// <summary>
    /// 項目の編集：入力中のリスト項目のリストを編集し、OK なら入力ボックスのリストを読み直します。
    /// </summary>
    private void ListEditProc(FormMDIBase mdi_)
    {
      // Nothing happens when there is no child window or no active field (an empty field number).
      string fNo = mdi_ == null ? "" : mdi_.GetActiveFldNo();
      if (fNo == "") {
        return;
      }
      using (FormListEdit form = new FormListEdit(mdi_.D, fNo)) {
        if (DialogShow(form)) {
          // Moving to the same field again reloads the input box's list after OK.
          mdi_.MoveFieldNo(fNo);
        }
      }
    }

    /// <summary>
    /// 設定の画面。OK のときは設定を画面に反映します。
    /// </summary>
    protected void OptionFormShowProc(FormOptionSetting form_)
    {
      if (DialogShow(form_)) {
        // The settings are applied to the screen only when the dialog ends with OK.
        AfterOptionSetProc();
      }
    }
  }
}
