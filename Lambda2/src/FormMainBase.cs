/*
 * Main application window shared by derived forms. The constructor creates the DataManager, wires
 * it to the designer controls and reads update flags from the command line. Load starts ThreadProc
 * on a worker thread, loads configuration, runs the startup checks and restores the toolbar
 * layout. Shown closes the splash, runs the download, password and schema steps, restores the dock
 * layout and waits for the worker thread. FormClosing asks to save, and FormClosed writes the
 * toolbar, dock, form and list settings back to disk. Derived classes supply the virtual hooks
 * (ThreadProc, ReDraw, MakeMdiChild, DownLoadHantei and others), and the base class calls them at
 * fixed points.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;                
using Microsoft.Win32;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;

using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
  /// <summary>
  /// MainFormBase の基本クラスです。機能使用方法はそのまま帳票のメニューとして使われます。
  /// </summary>
  public partial class FormMainBase : Form
  {
    #region const

    /// <summary>
    /// ツールバー/ドッキング位置
    /// </summary>
    protected const string TOOLBARSETTING = "ToolbarSetting.xml";

    /// <summary>
    /// ドッキング位置ファイル
    /// </summary>
    private const string DOCKSETTING_MAIN = "DockSetting_Main.xml";

    //DBCレコードクローズ
    private const string DATACLOSE_SUBID = "12";

    #endregion

    //---------------------------------------------------------------------------------------------
    //
    // メンバー宣言部
    //
    //---------------------------------------------------------------------------------------------    

    /// <summary>
    /// データ管理クラス
    /// </summary>
    protected DataManager _dataManager;

    /// <summary>
    /// 計算管理クラス
    /// </summary>
    protected CalcManager _calcManager;

    #region 設定ファイル類

    /// <summary>
    /// リソース
    /// </summary>
    protected LambdaStorage lambdaStorage;

    /// <summary>
    /// 各種定義ファイル
    /// </summary>
    protected ConfigManager configManager;

    /// <summary>
    /// 生成スキーマ
    /// </summary>
    protected Stream iniMappingsStream;

    /// <summary>
    /// リスト定義データ
    /// </summary>
    protected Stream listMappingsStream;

    #endregion

    #region デザイナー上で利用されているもの

    /// <summary>
    /// ツールバー
    /// </summary>
    private UltraToolbarsManager toolbars;

    /// <summary>
    /// 帳票メニュー
    /// </summary>
    private FendevioTree treeTyohyo;

    /// <summary>
    /// ツールチップ
    /// </summary>
    protected UltraToolTipInfo treeToolTipInfo;

    #endregion

    //アップデート応答関連
    private bool hasUpdateResult;                //外部アップデート通知

    /// <summary>
    /// Set to true only by an exact "UPDATEFINISH" argument and to false by any argument containing
    /// "UPDATEFAILED". It only has meaning while hasUpdateResult is true.
    /// </summary>
    private bool isUpdateSuccess;        //外部アップデート応答

    /// <summary>
    /// Becomes true when any command-line argument contains "UpdateTestMode" anywhere in its text.
    /// It is never reset afterwards.
    /// </summary>
    private bool updateTestMode;            //外部アップデート通知(モード)

    /// <summary>起動中</summary>
    protected bool isStarting;

    /// <summary>
    /// 初期化メソッドを呼び出すスレッド
    /// </summary>
    private Thread initializeThread;

    //メイリオ定義確認
    private bool containMeiryo;

    //==================================================
    // プロパティ
    //==================================================

    /// <summary>
    /// System.Windows.Forms.Formの親Formを保持します。
    /// </summary>
    public System.Windows.Forms.Form ForceActiveForm;

    #region コントロール

    private System.ComponentModel.IContainer components;
    private UltraStatusBar ultraStatusBar1;
    private ToolStripMenuItem toolStripMenuItem7;
    private ToolStripMenuItem toolStripMenuItem9;
    private ToolStripMenuItem toolStripMenuItem8;
    private ImageList imageList1;
    private Panel panel1;
    public ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem 切り取りToolStripMenuItem;
    private ToolStripMenuItem コピーToolStripMenuItem;
    private ToolStripMenuItem 貼り付けToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripMenuItem 行の編集ToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem2;
    public ToolStripMenuItem 上書きToolStripMenuItem;
    private ToolStripMenuItem 列の編集toolStripMenuItem;
    private ToolStripMenuItem 行の挿入IToolStripMenuItem;
    private ToolStripMenuItem 行の削除DToolStripMenuItem;
    private ToolStripMenuItem 行のコピーCToolStripMenuItem;
    private ToolStripMenuItem 上へ移動UToolStripMenuItem;
    private ToolStripMenuItem 下へ移動BToolStripMenuItem;
    private ToolStripMenuItem 列の挿入IToolStripMenuItem;
    private ToolStripMenuItem 列の削除DToolStripMenuItem;
    private ToolStripMenuItem 列のコピーCToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem 項目の編集toolStripMenuItem;
    private ToolStripMenuItem 左へ移動UToolStripMenuItem1;
    private ToolStripMenuItem 右へ移動RToolStripMenuItem;
    protected UserControlDataList UCDataListRecentOpen;
    private UltraToolbarsDockArea _FormMainBase_Toolbars_Dock_Area_Left;
    private UltraToolbarsDockArea _FormMainBase_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _FormMainBase_Toolbars_Dock_Area_Top;
    private UltraToolbarsDockArea _FormMainBase_Toolbars_Dock_Area_Bottom;
    private ToolStripMenuItem 行の貼付けVToolStripMenuItem;
    private ToolStripMenuItem 列の貼付けVToolStripMenuItem;
    protected UltraGroupBox ultraGroupBox1;
    private ImageList imageList2;
    public MessageManager messageManagerKobetu;
    protected MessageManager messageManagerLambda;
    protected UltraButton ultraButtonMenuSet;
    public UltraTabbedMdiManager ultraTabbedMdiManager1;
    protected UltraToolTipManager ultraToolTipManager1;
    protected FendevioTree ultraTreeTyohyoMenu;
    protected UltraDockManager ultraDockManager1;
    protected AutoHideControl _FormMainBaseAutoHideControl;
    protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaTop;
    protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaBottom;
    protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaRight;
    protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaLeft;
    protected WindowDockingArea windowDockingArea2;
    protected DockableWindow dockableWindow2;
    protected UltraToolbarsManager ultraToolbarsManager1;
    protected Panel panel2;
    private WindowDockingArea windowDockingArea3;
    private WindowDockingArea windowDockingArea1;
    private WindowDockingArea windowDockingArea4;
    protected DockableWindow dockableWindow1;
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
    private MessageButton messageButton12;
    private MessageButton messageButton13;
    private MessageButton messageButton14;
    private MessageButton messageButton15;
    private MessageButton messageButton16;
    private MessageButton messageButton17;
    private MessageButton messageButton18;
    private MessageButton messageButton19;
    private MessageButton messageButton20;
    private MessageButton messageButton21;
    private MessageButton messageButton22;
    private MessageButton messageButton23;
    private MessageButton messageButton24;
    private MessageButton messageButton25;
    private MessageButton messageButton26;
    private MessageButton messageButton27;
    private MessageButton messageButton28;
    private MessageButton messageButton29;
    private MessageButton messageButton30;
    private MessageButton messageButton31;
    private MessageButton messageButton32;
    private MessageButton messageButton33;
    private MessageButton messageButton34;
    private MessageButton messageButton35;
    private MessageButton messageButton36;
    private MessageButton messageButton37;
    private MessageButton messageButton38;
    private MessageButton messageButton39;
    private MessageButton messageButton40;
    private MessageButton messageButton41;
    private MessageButton messageButton42;
    private MessageButton messageButton43;
    private MessageButton messageButton44;
    private MessageButton messageButton45;
    private MessageButton messageButton46;
    private MessageButton messageButton47;
    private MessageButton messageButton48;
    private MessageButton messageButton49;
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
    private MessageSetting messageSetting17;
    private MessageSetting messageSetting18;
    private MessageSetting messageSetting19;
    private MessageSetting messageSetting20;
    private MessageSetting messageSetting21;
    private MessageSetting messageSetting22;
    private MessageSetting messageSetting23;
    private MessageSetting messageSetting24;
    private MessageSetting messageSetting25;
    private MessageSetting messageSetting26;
    private MessageSetting messageSetting27;
    private MessageSetting messageSetting28;
    private MessageSetting messageSetting29;
    private MessageSetting messageSetting30;
    private MessageSetting messageSetting31;
    private MessageSetting messageSetting32;
    private MessageSetting messageSetting33;
    private MessageSetting messageSetting34;
    private MessageSetting messageSetting35;
    private MessageSetting messageSetting36;
    private MessageSetting messageSetting37;
    private MessageSetting messageSetting38;
    private MessageSetting messageSetting39;
    private MessageSetting messageSetting40;
    private MessageSetting messageSetting41;
    private MessageSetting messageSetting42;
    private MessageSetting messageSetting43;
    private MessageSetting messageSetting44;
    private MessageSetting messageSetting45;
    private MessageSetting messageSetting46;
    private MessageSetting messageSetting47;
    private MessageSetting messageSetting48;
    private MessageSetting messageSetting49;
    private MessageSetting messageSetting50;
    private MessageSetting messageSetting51;
    private MessageSetting messageSetting52;
    private MessageSetting messageSetting53;
    private MessageSetting messageSetting54;
    private MessageSetting messageSetting55;
    private MessageSetting messageSetting56;
    private MessageSetting messageSetting57;
    private MessageSetting messageSetting58;
    private MessageSetting messageSetting59;
    private MessageSetting messageSetting60;
    private MessageSetting messageSetting61;
    private MessageSetting messageSetting62;
    private MessageSetting messageSetting63;
    private MessageSetting messageSetting64;
    private MessageSetting messageSetting65;
    private MessageSetting messageSetting66;
    private MessageSetting messageSetting67;
    private MessageSetting messageSetting68;
    private MessageSetting messageSetting69;
    private MessageSetting messageSetting70;
    private MessageSetting messageSetting71;
    private MessageSetting messageSetting72;
    private MessageSetting messageSetting73;
    private MessageSetting messageSetting74;
    private MessageSetting messageSetting75;
    private MessageSetting messageSetting76;
    private MessageSetting messageSetting77;
    private MessageSetting messageSetting78;
    private MessageSetting messageSetting79;
    private MessageSetting messageSetting80;
    private MessageSetting messageSetting81;
    private MessageSetting messageSetting82;
    private MessageSetting messageSetting83;
    private MessageSetting messageSetting84;
    private MessageSetting messageSetting85;
    private MessageSetting messageSetting86;
    private MessageSetting messageSetting87;
    private MessageSetting messageSetting88;
    private MessageSetting messageSetting89;
    private MessageSetting messageSetting90;
    private MessageSetting messageSetting91;
    private MessageSetting messageSetting92;
    private MessageSetting messageSetting93;
    private MessageSetting messageSetting94;
    private MessageSetting messageSetting95;
    private MessageSetting messageSetting96;
    private MessageSetting messageSetting97;
    private MessageSetting messageSetting98;
    private MessageSetting messageSetting99;
    private MessageSetting messageSetting100;
    private MessageSetting messageSetting101;
    private MessageSetting messageSetting102;
    private MessageSetting messageSetting103;
    private MessageSetting messageSetting104;
    private MessageSetting messageSetting105;
    private MessageSetting messageSetting106;
    private MessageSetting messageSetting107;
    private MessageSetting messageSetting108;
    private MessageSetting messageSetting109;
    private MessageSetting messageSetting110;
    private MessageSetting messageSetting111;
    private MessageSetting messageSetting112;
    private MessageSetting messageSetting113;
    private MessageSetting messageSetting114;
    private MessageSetting messageSetting115;
    private MessageSetting messageSetting116;
    private MessageSetting messageSetting117;
    private MessageSetting messageSetting118;
    private MessageSetting messageSetting119;
    private MessageSetting messageSetting120;
    private MessageSetting messageSetting121;
    private MessageSetting messageSetting122;
    private MessageSetting messageSetting123;
    private MessageSetting messageSetting124;
    private MessageSetting messageSetting125;
    private MessageSetting messageSetting126;
    private MessageSetting messageSetting127;
    private MessageSetting messageSetting128;
    private MessageSetting messageSetting129;

    #endregion

    [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
    private static extern IntPtr ShellExecute(
     IntPtr hWnd,
     string lpVerb,
     string lpFile,
     string lpParameters,
     string lpDirectory,
     int nShowCmd);

    /// <summary>
    /// Raw Win32 SendMessage, exposed to derived classes. The returned IntPtr is the
    /// message-specific result, and the call blocks until the target window has processed the
    /// message.
    /// </summary>
    [DllImport("USER32.dll", EntryPoint = "SendMessage")]
    protected static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

    /// <summary>
    /// ツールバー
    /// </summary>
    [Browsable(false)]
    public UltraToolbarsManager Toolbars
    {
      get
      {
        // Holds ultraToolbarsManager1, assigned in the constructor right after
        // InitializeComponent.
        return toolbars;
      }
    }

    /// <summary>
    /// 帳票メニュー
    /// </summary>
    [Browsable(false)]
    public FendevioTree TreeTyohyo
    {
      get
      {
        // Holds ultraTreeTyohyoMenu, assigned in the constructor the same way as the toolbar
        // alias.
        return treeTyohyo;
      }
    }

    //メニューテーブル生成アプリから読込用データセット
    protected MainMenuDataSet mainMenuDataSet = new MainMenuDataSet();

    /// <summary>起動時チェック結果</summary>
    protected bool _isStartCheckOK = true;

    //スキーマチェックファイル名
    private string schemaCheckFileName = "";

    //アップデート失敗時のメッセージ
    private string updateErrorMessage = "";

    //ダウンロードサーバー
    private string serverURL = "";

    /// <summary>スキーマチェック読込エラーメッセージ</summary>
    protected string schemaCheckLoadErrorMessage = "";

    public FormMainBase()
    {
      // Must run before anything below, because the following lines read messageManagerLambda,
      // ultraToolbarsManager1 and ultraTreeTyohyoMenu, which the designer code creates.
      InitializeComponent();

      // The property is read only for its side effect of initializing the calendar format early,
      // and the value is discarded.
      _ = HandJapaneseCalendarFormat.FormatInfo;

      _dataManager = new DataManager();

      // Hands the data manager a delegate to AutoSaveProc, so the data manager can trigger this
      // form's auto-save without holding the form itself.
      _dataManager.AutoSaveProcedure = AutoSaveProc;

      //メッセージマネージャは継承先のコンストラクタで生成されているため、ここで定義
      _dataManager.MessageMan = messageManagerLambda;
      
      //修正不要表示対策
      _dataManager.ChangeSaveState += ChangeSaveState;
      _dataManager.ChangeRecalcState += ChangeRecalcState;

      // Aliases the designer control so the Toolbars property and the rest of the class use the
      // same instance.
      toolbars = ultraToolbarsManager1;

      treeTyohyo = ultraTreeTyohyoMenu;

      //PCのシャットダウン/ログオフのときに表示
      SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);

      //コマンド読み
      foreach (string command in Environment.GetCommandLineArgs()) {
        // The success flag needs an exact match, while the failure flag below uses a substring
        // match. An argument that merely contains "UPDATEFINISH" with other text therefore counts
        // as neither.
        if (command == "UPDATEFINISH") {
          hasUpdateResult = true;
          isUpdateSuccess = true;
        } else if (command.IndexOf("UPDATEFAILED") >= 0) {
          hasUpdateResult = true;
          isUpdateSuccess = false;

          // Takes the text between the first and second '='. For example, "UPDATEFAILED=disk full"
          // gives "disk full", and "UPDATEFAILED=a=b" keeps only "a". An argument with no '='
          // leaves the message empty.
          string[] parts = command.Split('=');
          if (parts.Length > 1) {
            updateErrorMessage = parts[1];
          }
        }

        //ダウンロードサーバー
        if (command.IndexOf("ServerURL") >= 0) {
          // This check is independent of the update checks above, so one argument can set more
          // than one flag.
          try {
            // For "ServerURL=x" the server becomes "x". Without an '=', index 1 does not exist,
            // the exception is swallowed and serverURL stays "".
            serverURL = command.Split('=')[1];
          } catch { }
        }
        //アップデートテストモード
        if (command.IndexOf("UpdateTestMode") >= 0) {
          updateTestMode = true;
        }
      }
      // This affects only the current (UI) thread. Passing false for useUserOverride makes
      // formatting and parsing ignore the user's regional overrides of ja-JP.
      Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP", false);
    }

    /// <summary>
    /// 初期化メソッド用のスレッドプロシージャ
    /// </summary>
    protected virtual void ThreadProc()
    {
    }

    /// <summary>
    /// Formが最初に表示される直前に発生します。
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントパラメタ</param>
    private void MainForm_Load(object sender, EventArgs e)
    {

      // The designer also loads this form, so all runtime startup work is skipped there.
      if (this.DesignMode) {
        return;
      }

      // Marks the window of time in which Load is running. The outer finally clears it again, even
      // after an early return or an exception.
      isStarting = true;

      try {
        try {
          // ThreadProc runs alongside the rest of Load and Shown, and Shown joins it near its end.
          // An override must not touch controls directly, because WinForms controls belong to the
          // UI thread.
          initializeThread = new Thread(ThreadProc);
          initializeThread.Start();

          // 各種定義ファイルの読み込みと、静的なファイルプロパティの準備
          configManager = ConfigManager.GetInstance();
          // Must precede every read of configManager.Setting in this method.
          configManager.Load();
          
          FendevioCommonConfigManager.GetInstance().Load();

          //旧iniファイルの移行
          if (!configManager.Setting.IsIniMoveDone) {
            // The flag is set only after IniFileMove returns normally. If the move throws, the
            // flag stays false and the outer catch reports M85.
            IniFileMove();
            configManager.Setting.IsIniMoveDone = true;
          }

          iniMappingsStream = null;

          AppStyleLoad(); //プログラムスキンＴＧＬスタイル設定


          //画面解像度チェック
          if (!(_isStartCheckOK = ResolutionCheck())) {
            // The checks run before toolbars.BeginUpdate, so an early return needs no EndUpdate.
            // Load only records the failure in _isStartCheckOK and stops; it does not close the
            // form.
            return;
          }

          //ドライブチェック
          if (!(_isStartCheckOK = DriveCheck())) {
            // The checks run in a fixed order: resolution, then drive, then login. The first
            // failure stops Load, so a failing drive check means the login check never runs.
            return;
          }

          //ユーザ管理
          if (!(_isStartCheckOK = LoginUserCheck()))
          {
            return;
          }

          //最低画面幅に表示を合わせる
          Utility.FormMinimumSizeChange(this);

          // Applied after FormMinimumSizeChange, so the default size is set against the updated
          // minimum.
          Utility.FormDefaultSizeSet(this);  //起動画面デフォルト設定

          // 画面描画 begin (閉じるを参照)
          toolbars.BeginUpdate();

          // Everything in this block runs with toolbar painting suspended. The finally ends the
          // update even when a step throws, and the exception then reaches the outer catch.
          try {

            // Swallows its own errors. A missing or broken file falls back to the designer layout
            // instead of aborting startup.
            ToolbarSettingLoad();  //ツールバー設定を読み込む ToolbarSetting.xml

            // Runs after the saved layout is restored, so it works on the restored tools rather
            // than the designer defaults.
            ToolBarVersionUp();

            //アイコン設定
            Icon = LambdaMainProperty.ProgramIcon;

            // Raises ResizeEnd directly so that handlers subscribed to the event size the status
            // bar and docks for the initial window size.
            OnResizeEnd(e);

            //起動フォルダ情報
            UCDataListRecentOpen.DataManager = _dataManager;

            //入出力ファイルログ
            ListManager.Load();

            //旧リスト管理Xmlファイルの移行
            if (!configManager.Setting.IsListMoveDone) {
              // The same run-once pattern as the ini migration: the flag is set only if
              // OldListMove returns normally.
              OldListMove();
              configManager.Setting.IsListMoveDone = true;
            }

            listMappingsStream = null;

            //各種Form設定ファイルの読み込み
            configManager.Setting.LoadFormSetting(this, true);

            this.CenterToScreen();  //Formの表示状態の復元後にモニタ中央に復元した場合、検索窓表示ポジションがずれる問題を修正する

            DataInformationToolbarInitialize();	//情報表示ツールバー	

            RecentDataListInitialize(); //最近開いたファイルグリッドの初期化

            TreeTooltipInitialize();	//ツリーのツールチップ

            //オプション後処理
            AfterOptionSetProc();

            // Runs here with the initial state. Shown calls it again once the dock layout and data
            // recovery are done.
            MenuEnableSet();	//メニュー使用可不可チェック


            ChangeCellEditState(new CellEditState());
            //ディスクに覚えさせる開発モードを読み込む
            ultraToolbarsManager1.Tools["デバッグ"].SharedProps.Visible
                                = configManager.Setting.IsDebugMode;
            // The debug-only tools are read only in debug mode. Otherwise the data manager keeps
            // its own defaults.
            if (configManager.Setting.IsDebugMode) {
              // The state is inverted: with "非圧縮" checked, IsCompress becomes false, and with it
              // unchecked, IsCompress becomes true.
              _dataManager.IsCompress
                  = !((ultraToolbarsManager1.Tools["非圧縮"] as StateButtonTool).Checked);
              _dataManager.IsHenkanMode
                  = (ultraToolbarsManager1.Tools["繰越変換モード"] as StateButtonTool).Checked;
            }


            // The page-change toolbar always starts hidden, whatever the restored layout says.
            Toolbars.Toolbars["ページ変更ツールバー"].Visible = false;

            // Removes the UpdateTemp folder under the startup path. Any failure, such as a locked
            // file, is ignored so it cannot stop startup.
            try {
              string tmpPath = Path.Combine(Application.StartupPath, "UpdateTemp");
              if (Directory.Exists(tmpPath)) {
                Directory.Delete(tmpPath, true);
              }
            } catch {

            }
          } finally {
            // Paired with the BeginUpdate above, so toolbar painting always resumes.
            toolbars.EndUpdate();
          }
        } catch (System.Exception ex) {
          if (!this.DesignMode) {
            // Any exception from the startup steps is shown as M85 with its message, and the
            // window is then closed. Close runs FormClosing and FormClosed as usual.
            messageManagerLambda.MessageShow("M85", new string[] { ex.Message });
            Close();
          }
        }
      } finally {
        // Runs on every exit path of Load: normal completion, a failed check, or an exception.
        isStarting = false;
      }
    }

    /// <summary>
    /// バージョン文字列を返します。継承先で実装します。
    /// </summary>
    /// <returns>
    /// バージョン文字列
    /// </returns>
    protected virtual string DLLVersionCheck()
    {
      // The base class has no version of its own and returns an empty string.
      return "";
    }

    /// <summary>
    /// アップデートファイルを見つける
    /// </summary>
    /// <returns>見つかったファイル名を | 区切りで連結した文字列</returns>
    private string SearchUpdateFile(ProgramFiles programFiles_)
    {
      // A null list means no files are matched, and the caller receives an empty string instead of
      // null.
      if (programFiles_ == null)
      {
        return string.Empty;
      }

      string files = string.Empty;
      List<string> programFileNames = new List<string>();
      try
      {
        // Collects the expected program file names first, so each file in the folder is matched
        // against the whole list.
        foreach (ProgramFile programFile in programFiles_.Programs)
        {
          programFileNames.Add(programFile.FileName);
        }

        // The relative path is resolved against the process's current directory, not
        // Application.StartupPath.
        foreach (string f in Directory.GetFiles(@".\Update"))
        {
          // Matching is exact and case-sensitive on the bare file name. For example, with programs
          // A.exe and B.dll and a folder holding A.exe and C.txt, the result is "A.exe|".
          if ((programFileNames.IndexOf(Path.GetFileName(f)) != -1))
          {
            // Every match, including the last, is followed by '|', so two matches give
            // "A.exe|B.dll|".
            files = files + Path.GetFileName(f) + "|";
          }
        }
      }
      catch (Exception)
      {
      }
      // If the folder is missing or listing it fails, the result is whatever had been collected
      // before the exception, often an empty string.
      return files;
    }

    /// <summary>
    /// 送信ダウンロードを実施するかどうかの判定を行います。継承先で実装します。
    /// </summary>
    /// <returns>送信ダウンロードを行う場合 true</returns>
    protected virtual bool DownLoadHantei()
    {
      // The default is true, which means Shown does not close the form for an update.
      return true;
    }

    /// <summary>
    /// Formが最初に表示された後に発生します。
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントパラメタ</param>
    private void FormMainBase_Shown(object sender, EventArgs e)
    {
      // The same designer guard as in Load, so the startup dialogs never run in the designer.
      if (this.DesignMode) {
        return;
      }

      //前段の最後でメイン画面が上に飛ぶので、ここで戻す
      this.SuspendLayout();
      // The layout is suspended here and resumed in the finally, which runs on every early return
      // below as well.
      try {
        // 相続の場合、対象が無ければ電子申告を非表示にする
        if (_dataManager.Product == ProductType.ptSozoku)
        {
          // Exists is checked first, because the indexer is used only when a node with that key is
          // present.
          if (TreeTyohyo.Nodes.Exists("電子申告"))
          {
            // The node stays visible only if at least one MainMenu row has KUBUN 'DENSHI', VISIBLE
            // 'true' and an ID other than 'DCHECK'. If DCHECK is the only such row, the node is
            // hidden.
            TreeTyohyo.Nodes["電子申告"].Visible = (_dataManager.T.Tables["MainMenu"].Select("ID <> 'DCHECK' AND KUBUN = 'DENSHI' AND VISIBLE = 'true'").Length > 0);
          }
        }

        _dataManager.StorageForSave = lambdaStorage;

        //年末調整形式デフォルト
        MakeDefaultSettingXml();

        // The splash is closed before the first dialog below, so later prompts appear without it.
        SplashClose();	//スプラッシュを閉じる

        try {
          // A false result closes the form and skips every remaining step, including the dock
          // restore and the join of the worker thread.
          if (!DownLoadHantei()) {
            //アップデートしたから閉じる
            Close();
            return;
          }

          //パスワードチェック
          if (!(_isStartCheckOK = PasswordCheck())) {
            // A failed password check also returns early. Data recovery, the dock restore and the
            // join of the worker thread are all skipped.
            return;
          }

          //これ以降は遅延環境での操作を考えて時間が掛かっても良いので、ゆっくり表示する
          FendevioUpdateShow(false);		//アップデートボタンの表示を行う

          //スキーマチェック
          try
          {
            // Turns a false result into an exception, so a false return and a thrown error reach
            // the same catch.
            if (!SchemaMapFileLoad())
            {
              throw new LambdaException("");
            }
          }
          catch (System.Exception ex)
          {
            // For the empty LambdaException thrown above, the message is just a newline. Startup
            // continues after M126 is shown.
            schemaCheckLoadErrorMessage = ex.Message + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : "");
            messageManagerLambda.MessageShow("M126", schemaCheckLoadErrorMessage);
          }

          configManager.Setting.OpenFileLogDataListControl = UCDataListRecentOpen;
        } catch (Exception ex) {
          // 起動の失敗：理由を M85 で示して閉じる（パスワード確認が済んだことにはしない）
          _isStartCheckOK = StartCheckError(ex.Message);
          // An exception from the steps above ends Shown here. The layout is still resumed in the
          // finally.
          return;
        }

        DataRecoveryProc(); //データのリカバリー確認

        // Passing the main file name is what makes DockSettingLoad call DockSettingLoad_After.
        DockSettingLoad(DOCKSETTING_MAIN);

        MenuEnableSet();

        // The dock manager and the menu tree are made visible only after the layout is restored
        // and the menus are enabled.
        ultraDockManager1.Visible = true;
        ultraTreeTyohyoMenu.Visible = true;

        if (initializeThread != null)
        {
          // This blocks the UI thread until ThreadProc finishes. A ThreadProc override that waits
          // on the UI thread, for example with Invoke, would never return.
          initializeThread.Join();
        }
      } finally {
        //前段の最後でメイン画面が上に飛ぶので、ここで戻す
        this.ResumeLayout(true);
      }
    }

    /// <summary>
    /// Closed イベントの後に発生
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // All steps share one try. If one throws, such as SaveFormSetting, the steps after it
      // (configManager.Save, ListManager.Save and CloseProcess) are skipped silently.
      try {
        SplashClose();	//スプラッシュを閉じる

        // SessionEnding is a static event, so the subscription would otherwise keep this form
        // reachable. A new delegate with the same target and method is equal to the one added, so
        // the removal works.
        SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);

        // The toolbar and dock layouts are written before the form settings and the configuration,
        // so the next Load finds them.
        ToolbarSettingSave();

        //各種Form設定ファイルの保存
        configManager.Setting.SaveFormSetting(this);

        //各種Form設定ファイルの保存
        configManager.Save();

        //入出力ファイルログ保存
        ListManager.Save();

        // The data manager is shut down last, after every setting has been saved.
        _dataManager.CloseProcess();
      } catch (Exception) { }
    }

    /// <summary>
    /// FormClosingイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントパラメタ</param>
    private void FormMainBase_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Another handler has already cancelled the close, so there is no reason to ask about
      // saving.
      if (e.Cancel) {
        return;
      }

      // On a Windows shutdown the close is always refused after M94 is shown, and the save prompt
      // is not offered.
      if (e.CloseReason == CloseReason.WindowsShutDown) {
        messageManagerLambda.MessageShow("M94", this);
        e.Cancel = true;
        return;
      }

      // A false result from the save confirmation cancels the close, and the window stays open.
      if (!SaveWithConfirm("03", "プログラムを終了する")) {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// WindowsShutDown/Logoff時のイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントパラメタ</param>
    private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
    {
      // Cancelling here asks Windows to stop the logoff or shutdown after M94 is shown.
      if (e.Reason == SessionEndReasons.SystemShutdown ||
      e.Reason == SessionEndReasons.Logoff) {
        messageManagerLambda.MessageShow("M94");
        e.Cancel = true;
        return;
      }

      if (!SaveWithConfirm("03", "プログラムを終了する")) {
        e.Cancel = true;
      }
    }

    //--------------------------------------------------------------------
    // 設定系処理
    //--------------------------------------------------------------------

    /// <summary>
    /// ToolbarSetting.xml 読出
    /// </summary>
    private void ToolbarSettingLoad()
    {
      string toolbarFile = Path.Combine(Application.StartupPath, TOOLBARSETTING);

      try {
        FileInfo fileinfo = new FileInfo(toolbarFile);
        // A file smaller than 100 bytes is treated as absent. For example, a 40-byte file falls
        // back to the designer's saved layout.
        if (!fileinfo.Exists || fileinfo.Length < 100) {
          ultraToolbarsManager1.LoadComponentSettings();
        } else {
          ultraToolbarsManager1.LoadFromXml(toolbarFile);
        }
      } catch (Exception) { }
    }

    /// <summary>
    /// ドッキング位置読込
    /// </summary>
    /// <param name="fileName_">ファイル名</param>
    private void DockSettingLoad(string fileName_)
    {
      string file = Path.Combine(Application.StartupPath, fileName_);

      try {
        // The button and group box sizes are DPI-scaled from fixed base sizes before any layout is
        // loaded.
        ultraButtonMenuSet.Size = Utility.SizeAdjustDPI(this, new Size(120, 30));
        ultraGroupBox1.Size = Utility.SizeAdjustDPI(this, new Size(200, 49));

        DockAreaPane dockAreaPane = UtilityDockMan.GetSchemaCheckDockAreaPane(this.ultraDockManager1);

        // Sets the schema check pane to a quarter of the form height. For an 800-pixel form, that
        // is 200.
        dockAreaPane.Size = new Size(dockAreaPane.Size.Width, this.Height / 4);

        FileInfo fileinfo = new FileInfo(file);
        if (!fileinfo.Exists || fileinfo.Length < 100) {
          ultraDockManager1.LoadComponentSettings();
        } else {
          // The file layout can replace the quarter-height size set above.
          ultraDockManager1.LoadFromXML(file);

          //互換チェックドックのサイズを初期化
          if (fileName_ == DOCKSETTING_DEFAULT) //初期値のパターン
          {
              // For the default pattern, the quarter height is applied again after the load. It
              // uses the width read from the pane before the load.
              UtilityDockMan.GetSchemaCheckDockAreaPane(this.ultraDockManager1).Size = new Size(dockAreaPane.Size.Width, this.Height / 4);
          }
        }

        // Only the main layout file triggers the derived-class hook.
        if (fileName_ == DOCKSETTING_MAIN) {
          DockSettingLoad_After();
        }

        // The size limits are applied after the layout load, so they act on the restored panes.
        UtilityDockMan.DockPaneLimitSizeSet(this, UtilityDockMan.GetTyohyoTreePane(this.ultraDockManager1));
        UtilityDockMan.DockPaneLimitSizeSet(this, UtilityDockMan.GetSchemaCheckPane(this.ultraDockManager1));

        //一旦互換チェックドックを閉じる
        UtilityDockMan.SchemaCheckPaneForceOpenClose(this.ultraDockManager1, false);

        //旧名称の帳票メニュータブを置き換える
        foreach (DockAreaPane dockArea in this.ultraDockManager1.DockAreas)
        {
            foreach (DockablePaneBase pane in dockArea.Panes)
            {
                // Any tab whose text contains the old caption gets its whole text replaced. For
                // example, "帳票メニュー(&Y)" becomes "帳票メニュー(&A)".
                if (pane.TextTab.IndexOf("帳票メニュー(&Y)") >= 0)
                {
                    pane.TextTab = "帳票メニュー(&A)";
                }
            }
        }
      } catch (Exception) {
      }
    }

    /// <summary>
    /// ドッキング位置読込後の処理
    /// </summary>
    protected virtual void DockSettingLoad_After()
    {
    }
    
    /// <summary>
    /// ツールバー設定保存
    /// </summary>
    protected virtual void ToolbarSettingSave()
    {
      // Both saves share one try. If the toolbar save throws, the dock layout is not written
      // either.
      try {
        ultraToolbarsManager1.SaveAsXml(Path.Combine(Application.StartupPath, TOOLBARSETTING), true);
        ultraDockManager1.SaveAsXML(Path.Combine(Application.StartupPath, DOCKSETTING_MAIN));
      } catch (Exception) {
      }
    }

    /// <summary>
    /// デフォルト設定用xmlファイルを作る
    /// </summary>
    private void MakeDefaultSettingXml()
    {
    }

    //--------------------------------------------------------------------
    // 動作系処理
    //--------------------------------------------------------------------

    /// <summary>
    /// スプラッシュ終了
    /// </summary>
    private void SplashClose()
    {
      try {
        // Every process named "Splash" is closed, not just one.
        Process[] appAll = Process.GetProcesses();
        foreach (Process pr in appAll) {
          // CloseMainWindow returns false when the process has no main window or the close message
          // cannot be posted. Only then is the process killed. A true result only means the
          // message was posted.
          if ((pr.ProcessName == "Splash") && !pr.CloseMainWindow()) {
            pr.Kill();
          }
        }
      } catch (Exception) { }
    }

    /// <summary>
    /// FormSubのダウンロードページ表示指示
    /// </summary>
    private ProgramFiles DownloadPageShow()
    {
      try {
        // The using block disposes the dialog on every path, including an exception.
        using (FormDownload downloadPage = new FormDownload(serverURL)) {
          configManager.Setting.LoadFormSetting(downloadPage, false);
          // The version file name is the executable's name with an .xml extension. For example,
          // App.exe gives App.xml.
          downloadPage.VersionXMLFileName = Path.ChangeExtension(Path.GetFileName(Application.ExecutablePath), ".xml");
          downloadPage.Icon = LambdaMainProperty.ProgramIcon;
          downloadPage.GetVersion = GetVersion;
          // The dialog is modal. Its window settings are saved and its program list is read only
          // after the user closes it.
          downloadPage.ShowDialog();
          configManager.Setting.SaveFormSetting(downloadPage);

          return downloadPage.ProgramFiles;
        }
      } catch (Exception) {
        // Any failure returns null, which SearchUpdateFile treats as no files.
        return null;
      }
    }
    //--------------------------------------------------------------------
    // メニュー設定
    //--------------------------------------------------------------------

    /// <summary>
    /// メニューツリーの初期化設定。継承先で実装して使用します。
    /// </summary>
    protected virtual void MenuInitialize()
    {
    }

    /// <summary>
    /// メニューツリーの描画イベントの実装。継承先で実装して使用します。
    /// </summary>
    protected virtual void LoadMenu()
    {
      // The information bar is refreshed with null arguments. Overrides that do not call the base
      // version skip this refresh.
      JohoBarChange(null, null);
    }

    /// <summary>
    /// 各機能の起動を実装。継承先で実装して使用します。
    /// </summary>
    /// <param name="id_"></param>
    /// <param name="kubun_"></param>
    /// <param name="text_"></param>
    protected virtual void MakeMdiChild(string id_, string kubun_, string text_)
    {
    }

    /// <summary>
    /// 計算管理クラスの定義を実装します。
    /// </summary>
    protected CalcManager InstanceOfCalcManager
    {
      set
      {
        _calcManager = value;

        // Every assignment adds both handlers again. Assigning this property twice makes ReDraw
        // and JohoBarChange run twice for each DataChange.
        _dataManager.DataChange += ReDraw;
        _dataManager.DataChange += JohoBarChange;

        // The message manager is handed to the calculation manager after the new instance is
        // stored.
        _calcManager.MessageMan = messageManagerLambda;
      }
    }

    /// <summary>
    /// 画面停止
    /// </summary>
    protected void StopControlEvent()
    {
      // Must be paired with exactly one ReStartControlEvent, or the handlers are lost or doubled.
      _dataManager.DataChange -= ReDraw;
      // Removing a handler that is not subscribed does nothing, so an extra stop is harmless. An
      // extra restart is not.
      _dataManager.DataChange -= JohoBarChange;
    }

    /// <summary>
    /// 画面再開
    /// </summary>
    protected void ReStartControlEvent()
    {
      // The handlers are added in the same order as in InstanceOfCalcManager, so ReDraw runs
      // before JohoBarChange.
      _dataManager.DataChange += ReDraw;
      _dataManager.DataChange += JohoBarChange;
    }

    /// <summary>
    /// ReDrawイベント
    /// </summary>
    /// <param name="sender_">イベント発生オブジェクト</param>
    /// <param name="eventArgs_">イベントパラメタ</param>
    protected virtual void ReDraw(object sender_, EventArgs eventArgs_)
    {
    }

    /// <summary>
    /// リサイズ時に発生
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントパラメタ</param>
    private void MainForm_ResizeEnd(object sender, EventArgs e)
    {
      //ステータスバーの子ウィンドウのリストを見やすくする
      if (this.Width - ultraStatusBar1.Panels["StatusText"].Width - 20 > 0) {
        // The MDI list gets the width that is left over. For a 1024-pixel form with a 300-pixel
        // StatusText panel, it becomes 704. At a width of 310, the result would be negative, so
        // the list keeps its width.
        ultraStatusBar1.Panels["MDIList"].Width
            = this.Width - ultraStatusBar1.Panels["StatusText"].Width - 20;
      }

      //最低画面幅に表示を合わせる
      Utility.FormSizeAdjust(this);

      //ドックの最大サイズを制限する
      Size SetSize = new Size(this.Width, ultraToolbarsManager1.GetDockHeight(DockedPosition.Top));
      // The dock maximum is the form width by the height of the top toolbar area. For example, a
      // 1024-pixel form with a 60-pixel top area gives a 1024 by 60 limit.
      UtilityDockMan.DockPaneMaxSizeLimit(this.ultraDockManager1, SetSize);
    }
  }
}
