using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;

using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
  public partial class FormMainBase
  {
    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// ツールバーの ToolClick はここでは登録しません（継承先が受けて基底の処理を呼びます）。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
      this._FormMainBase_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
      this._FormMainBase_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
      this._FormMainBase_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
      this._FormMainBase_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
      this.ultraStatusBar1 = new UltraStatusBar();
      this.contextMenuStrip1 = new ContextMenuStrip(this.components);
      this.切り取りToolStripMenuItem = new ToolStripMenuItem();
      this.コピーToolStripMenuItem = new ToolStripMenuItem();
      this.貼り付けToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripMenuItem1 = new ToolStripSeparator();
      this.行の編集ToolStripMenuItem = new ToolStripMenuItem();
      this.行の挿入IToolStripMenuItem = new ToolStripMenuItem();
      this.行の削除DToolStripMenuItem = new ToolStripMenuItem();
      this.行のコピーCToolStripMenuItem = new ToolStripMenuItem();
      this.行の貼付けVToolStripMenuItem = new ToolStripMenuItem();
      this.上へ移動UToolStripMenuItem = new ToolStripMenuItem();
      this.下へ移動BToolStripMenuItem = new ToolStripMenuItem();
      this.列の編集toolStripMenuItem = new ToolStripMenuItem();
      this.列の挿入IToolStripMenuItem = new ToolStripMenuItem();
      this.列の削除DToolStripMenuItem = new ToolStripMenuItem();
      this.列のコピーCToolStripMenuItem = new ToolStripMenuItem();
      this.列の貼付けVToolStripMenuItem = new ToolStripMenuItem();
      this.左へ移動UToolStripMenuItem1 = new ToolStripMenuItem();
      this.右へ移動RToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripMenuItem2 = new ToolStripSeparator();
      this.上書きToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripSeparator1 = new ToolStripSeparator();
      this.項目の編集toolStripMenuItem = new ToolStripMenuItem();
      this.toolStripMenuItem7 = new ToolStripMenuItem();
      this.toolStripMenuItem8 = new ToolStripMenuItem();
      this.toolStripMenuItem9 = new ToolStripMenuItem();
      this.imageList1 = new ImageList(this.components);
      this.imageList2 = new ImageList(this.components);
      this.panel1 = new Panel();
      this.panel2 = new Panel();
      this.messageManagerLambda = new MessageManager(this.components);
      this.messageManagerKobetu = new MessageManager(this.components);
      this.messageButton1 = new MessageButton();
      this.messageButton2 = new MessageButton();
      this.messageButton3 = new MessageButton();
      this.messageButton4 = new MessageButton();
      this.messageButton5 = new MessageButton();
      this.messageButton6 = new MessageButton();
      this.messageSetting1 = new MessageSetting();
      this.messageSetting2 = new MessageSetting();
      this.messageSetting3 = new MessageSetting();
      this.messageSetting4 = new MessageSetting();
      this.messageSetting5 = new MessageSetting();
      this.messageSetting6 = new MessageSetting();
      this.messageSetting7 = new MessageSetting();
      this.messageSetting8 = new MessageSetting();
      this.messageSetting9 = new MessageSetting();
      this.messageSetting10 = new MessageSetting();
      this.messageSetting11 = new MessageSetting();
      this.messageSetting12 = new MessageSetting();
      this.messageSetting13 = new MessageSetting();
      this.messageSetting14 = new MessageSetting();
      this.messageSetting15 = new MessageSetting();
      this.messageSetting16 = new MessageSetting();
      this.ultraTabbedMdiManager1 = new UltraTabbedMdiManager(this.components);
      this.ultraToolTipManager1 = new UltraToolTipManager(this.components);
      this.ultraTreeTyohyoMenu = new FendevioTree();
      this.ultraGroupBox1 = new UltraGroupBox();
      this.ultraButtonMenuSet = new UltraButton();
      this.ultraDockManager1 = new UltraDockManager(this.components);
      this._FormMainBaseAutoHideControl = new AutoHideControl();
      this._FormMainBaseUnpinnedTabAreaTop = new UnpinnedTabArea();
      this._FormMainBaseUnpinnedTabAreaBottom = new UnpinnedTabArea();
      this._FormMainBaseUnpinnedTabAreaLeft = new UnpinnedTabArea();
      this._FormMainBaseUnpinnedTabAreaRight = new UnpinnedTabArea();
      this.windowDockingArea1 = new WindowDockingArea();
      this.windowDockingArea2 = new WindowDockingArea();
      this.windowDockingArea3 = new WindowDockingArea();
      this.windowDockingArea4 = new WindowDockingArea();
      this.dockableWindow1 = new DockableWindow();
      this.dockableWindow2 = new DockableWindow();
      this.UCDataListRecentOpen = new UserControlDataList();
      DockAreaPane dockAreaPane1 = new DockAreaPane(DockedLocation.DockedLeft, "TyohyoMenuArea");
      DockableControlPane dockableControlPane1 = new DockableControlPane(UtilityDockMan.TYOHYOTREE_PANE, "帳票メニュー(&A)", this.panel1);
      DockAreaPane dockAreaPane2 = new DockAreaPane(DockedLocation.DockedBottom, "SchemaCheckArea");
      DockableControlPane dockableControlPane2 = new DockableControlPane(UtilityDockMan.SCHEMACHECK_PANE, "互換チェック", this.panel2);
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
      this.contextMenuStrip1.SuspendLayout();
      this.ultraGroupBox1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // FormMainBase（MDI の親。子画面は ultraTabbedMdiManager1 のタブで表示）
      // 
      this.IsMdiContainer = true;
      // 
      // ultraToolbarsManager1
      // 
      this.InitializeToolbar();
      this._FormMainBase_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
      this._FormMainBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
      this._FormMainBase_Toolbars_Dock_Area_Left.Name = "_FormMainBase_Toolbars_Dock_Area_Left";
      this._FormMainBase_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
      this._FormMainBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
      this._FormMainBase_Toolbars_Dock_Area_Right.Name = "_FormMainBase_Toolbars_Dock_Area_Right";
      this._FormMainBase_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
      this._FormMainBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
      this._FormMainBase_Toolbars_Dock_Area_Top.Name = "_FormMainBase_Toolbars_Dock_Area_Top";
      this._FormMainBase_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
      this._FormMainBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
      this._FormMainBase_Toolbars_Dock_Area_Bottom.Name = "_FormMainBase_Toolbars_Dock_Area_Bottom";
      // 
      // ultraStatusBar1
      // 
      this.ultraStatusBar1.Name = "ultraStatusBar1";
      this.ultraStatusBar1.Panels.Add("StatusText").Width = 400;
      this.ultraStatusBar1.Panels.Add("MDIList").Width = 300;
      // 
      // contextMenuStrip1（各項目の Tag は同じ処理のツールのキー）
      // 
      this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
        this.切り取りToolStripMenuItem, this.コピーToolStripMenuItem, this.貼り付けToolStripMenuItem, this.toolStripMenuItem1,
        this.行の編集ToolStripMenuItem, this.列の編集toolStripMenuItem, this.toolStripMenuItem2,
        this.上書きToolStripMenuItem, this.toolStripSeparator1, this.項目の編集toolStripMenuItem,
        this.toolStripMenuItem7, this.toolStripMenuItem8, this.toolStripMenuItem9});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.ContextItem(this.切り取りToolStripMenuItem, "切り取りToolStripMenuItem", "切り取り(&T)", "切り取り");
      this.ContextItem(this.コピーToolStripMenuItem, "コピーToolStripMenuItem", "コピー(&C)", "コピー");
      this.ContextItem(this.貼り付けToolStripMenuItem, "貼り付けToolStripMenuItem", "貼り付け(&P)", "貼り付け");
      this.行の編集ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
        this.行の挿入IToolStripMenuItem, this.行の削除DToolStripMenuItem, this.行のコピーCToolStripMenuItem,
        this.行の貼付けVToolStripMenuItem, this.上へ移動UToolStripMenuItem, this.下へ移動BToolStripMenuItem});
      this.行の編集ToolStripMenuItem.Name = "行の編集ToolStripMenuItem";
      this.行の編集ToolStripMenuItem.Text = "行の編集(&G)";
      this.ContextItem(this.行の挿入IToolStripMenuItem, "行の挿入IToolStripMenuItem", "行の挿入(&I)", "行の挿入");
      this.ContextItem(this.行の削除DToolStripMenuItem, "行の削除DToolStripMenuItem", "行の削除(&D)", "行の削除");
      this.ContextItem(this.行のコピーCToolStripMenuItem, "行のコピーCToolStripMenuItem", "行のコピー(&C)", "行のコピー");
      this.ContextItem(this.行の貼付けVToolStripMenuItem, "行の貼付けVToolStripMenuItem", "行の貼付け(&V)", "行の貼付け");
      this.ContextItem(this.上へ移動UToolStripMenuItem, "上へ移動UToolStripMenuItem", "上へ移動(&U)", "上へ移動");
      this.ContextItem(this.下へ移動BToolStripMenuItem, "下へ移動BToolStripMenuItem", "下へ移動(&B)", "下へ移動");
      this.列の編集toolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
        this.列の挿入IToolStripMenuItem, this.列の削除DToolStripMenuItem, this.列のコピーCToolStripMenuItem,
        this.列の貼付けVToolStripMenuItem, this.左へ移動UToolStripMenuItem1, this.右へ移動RToolStripMenuItem});
      this.列の編集toolStripMenuItem.Name = "列の編集toolStripMenuItem";
      this.列の編集toolStripMenuItem.Text = "列の編集(&R)";
      this.列の編集toolStripMenuItem.Visible = false;
      this.ContextItem(this.列の挿入IToolStripMenuItem, "列の挿入IToolStripMenuItem", "列の挿入(&I)", "列の挿入");
      this.ContextItem(this.列の削除DToolStripMenuItem, "列の削除DToolStripMenuItem", "列の削除(&D)", "列の削除");
      this.ContextItem(this.列のコピーCToolStripMenuItem, "列のコピーCToolStripMenuItem", "列のコピー(&C)", "列のコピー");
      this.ContextItem(this.列の貼付けVToolStripMenuItem, "列の貼付けVToolStripMenuItem", "列の貼付け(&V)", "列の貼付け");
      this.ContextItem(this.左へ移動UToolStripMenuItem1, "左へ移動UToolStripMenuItem1", "左へ移動(&L)", "左へ移動");
      this.ContextItem(this.右へ移動RToolStripMenuItem, "右へ移動RToolStripMenuItem", "右へ移動(&R)", "右へ移動");
      this.ContextItem(this.上書きToolStripMenuItem, "上書きToolStripMenuItem", "上書きモード(&O)", "上書きモード");
      this.ContextItem(this.項目の編集toolStripMenuItem, "項目の編集toolStripMenuItem", "項目の編集(&L)", "項目の編集");
      this.ContextItem(this.toolStripMenuItem7, "toolStripMenuItem7", "前のページ", "前のページ");
      this.ContextItem(this.toolStripMenuItem8, "toolStripMenuItem8", "次のページ", "次のページ");
      this.ContextItem(this.toolStripMenuItem9, "toolStripMenuItem9", "画面を閉じる(&X)", "画面を閉じる");
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      // 
      // imageList1, imageList2
      // 
      this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
      this.imageList2.ColorDepth = ColorDepth.Depth32Bit;
      // 
      // messageButton1-4
      // 
      this.messageButton1.Enable = false;
      this.messageButton1.ID = "LambdaOK";
      this.messageButton1.Text = "&OK";
      this.messageButton1.Tooltip = "";
      this.messageButton2.Enable = false;
      this.messageButton2.ID = BUTTON_YES;
      this.messageButton2.Text = "はい(&Y)";
      this.messageButton2.Tooltip = "データを保存してから、<0>処理を行います";
      this.messageButton3.Enable = false;
      this.messageButton3.ID = BUTTON_NO;
      this.messageButton3.Text = "いいえ(&N)";
      this.messageButton3.Tooltip = "データを保存せずに、<0>処理を行います";
      this.messageButton4.Enable = false;
      this.messageButton4.ID = BUTTON_CANCEL;
      this.messageButton4.Text = "キャンセル";
      this.messageButton4.Tooltip = "<0>処理を中止して、データの入力に戻ります";
      // 
      // messageButton5-6：リカバリー確認
      // 
      this.messageButton5.ID = BUTTON_RECOVER;
      this.messageButton5.Text = "はい(&Y)";
      this.messageButton5.Tooltip = "保存されていないデータを開きます";
      this.messageButton6.ID = BUTTON_DISCARD;
      this.messageButton6.Text = "いいえ(&N)";
      this.messageButton6.Tooltip = "保存されていないデータを削除します";
      // 
      // messageSetting1：保存確認（SaveWithConfirm。<0> = これから行う処理、サブIDは操作の番号）
      // 
      this.messageSetting1.AcceptButton = BUTTON_YES;
      this.messageSetting1.Button = new System.Collections.Generic.List<string> { BUTTON_YES, BUTTON_NO, BUTTON_CANCEL };
      this.messageSetting1.CancelButton = BUTTON_CANCEL;
      this.messageSetting1.CheckBoxText = "";
      this.messageSetting1.IconType = MessageIconType.Question;
      this.messageSetting1.ID = SAVECONFIRM_MESSAGEID;
      this.messageSetting1.MessageDetail = "";
      this.messageSetting1.MessageMain = "データが変更されています。\r\n<0>前に、データを保存しますか？";
      this.messageSetting1.Title = "データの保存";
      // 
      // messageSetting2：印刷（プレビュー・白紙・OCR）中のエラー（<0> = エラーの詳細）
      // 
      this.MessageSettingSet(this.messageSetting2, "M64", "印刷", "印刷中にエラーが発生しました。", "<0>", MessageIconType.Error);
      // 
      // messageSetting3：帳票メニューの設定の反映に失敗（<0> = エラー、<1> = 詳細）
      // 
      this.MessageSettingSet(this.messageSetting3, "M79", "帳票メニューの設定", "帳票メニューの設定を反映できませんでした。\r\n<0>", "<1>", MessageIconType.Error);
      // 
      // messageSetting4：起動時のエラー（<0> = 理由）。プログラムは終了します
      // 
      this.MessageSettingSet(this.messageSetting4, "M85", "起動", "プログラムを起動できませんでした。\r\n<0>", "", MessageIconType.Error);
      // 
      // messageSetting5：起動中の Windows の終了・ログオフ
      // 
      this.MessageSettingSet(this.messageSetting5, "M94", "Windows の終了", "プログラムが起動しています。\r\n先にプログラムを終了して下さい。", "", MessageIconType.Information);
      // 
      // messageSetting6：互換チェックの定義を読み込めない（<0> = 理由）
      // 
      this.MessageSettingSet(this.messageSetting6, "M126", "互換チェック", "互換チェックの定義を読み込めませんでした。\r\n互換チェックは使用できません。", "<0>", MessageIconType.Error);
      // 
      // messageSetting7：一括の互換チェックでエラーが無かった
      // 
      this.MessageSettingSet(this.messageSetting7, "M129", "互換チェック", "エラーはありませんでした。", "", MessageIconType.Information);
      // 
      // messageSetting8：一括の互換チェックでエラーがあった
      // 
      this.MessageSettingSet(this.messageSetting8, "M131", "互換チェック", "エラーが存在します。\r\nアラートリストペインを確認して下さい。", "", MessageIconType.Information);
      // 
      // messageSetting9～15：データファイルのダイアログ
      // 
      this.MessageSettingSet(this.messageSetting9, "M140", "<0>", "データが選択されていません。\r\n処理するデータを選択して下さい。", "", MessageIconType.Information);
      this.MessageSettingSet(this.messageSetting10, MESSAGEID_OPENERROR, "データを開く", "データを開けませんでした。\r\n<0>", "<1>", MessageIconType.Error);
      this.MessageSettingSet(this.messageSetting11, MESSAGEID_READONLY, "データを開く", "データは他で使用中のため、読み取り専用で開きました。\r\n<0>", "", MessageIconType.Information);
      this.MessageSettingSet(this.messageSetting12, "M143", "データ名の変更", "データ名を変更できませんでした。", "<0>", MessageIconType.Error);
      this.MessageSettingSet(this.messageSetting13, MESSAGEID_RESULT, "<0>", "<0>の結果は次のとおりです。", "<1>", MessageIconType.Information);
      this.MessageSettingSet(this.messageSetting14, "M145", "データを開く", "データが見つかりません。\r\n<0>", "", MessageIconType.Error);
      this.MessageSettingSet(this.messageSetting15, "M146", "税理士マスタ", "登録名が入力されていません。", "", MessageIconType.Information);
      // 
      // messageSetting16：前回異常終了したときの自動保存データ（データのリカバリー確認）
      // 
      this.MessageSettingSet(this.messageSetting16, RECOVERY_MESSAGEID, "データのリカバリー", "保存されていないデータがあります。\r\nこのデータを開きますか？", "前回プログラムが正常に終了しなかったときに自動保存されたデータです。\r\n「いいえ」を選ぶと、このデータは削除されます。", MessageIconType.Question);
      this.messageSetting16.Button = new System.Collections.Generic.List<string> { BUTTON_RECOVER, BUTTON_DISCARD };
      this.messageSetting16.AcceptButton = BUTTON_RECOVER;
      this.messageSetting16.CancelButton = BUTTON_DISCARD;
      // 
      // messageManagerLambda（framework のメッセージ）、messageManagerKobetu（継承先が設定）
      // 
      this.messageManagerLambda.MessageButtons.AddRange(new MessageButton[] {
        this.messageButton1, this.messageButton2, this.messageButton3, this.messageButton4,
        this.messageButton5, this.messageButton6});
      this.messageManagerLambda.MessageSettings.AddRange(new MessageSetting[] {
        this.messageSetting1, this.messageSetting2, this.messageSetting3, this.messageSetting4,
        this.messageSetting5, this.messageSetting6, this.messageSetting7, this.messageSetting8,
        this.messageSetting9, this.messageSetting10, this.messageSetting11, this.messageSetting12,
        this.messageSetting13, this.messageSetting14, this.messageSetting15, this.messageSetting16});
      // 
      // ultraTabbedMdiManager1
      // 
      this.ultraTabbedMdiManager1.MdiParent = this;
      this.ultraTabbedMdiManager1.TabSettings.AllowClose = DefaultableBoolean.True;
      this.ultraTabbedMdiManager1.TabSettings.DisplayFormIcon = DefaultableBoolean.True;
      // 
      // ultraTreeTyohyoMenu（表示は起動処理の最後）
      // 
      this.ultraTreeTyohyoMenu.Dock = DockStyle.Fill;
      this.ultraTreeTyohyoMenu.Name = "ultraTreeTyohyoMenu";
      this.ultraTreeTyohyoMenu.Visible = false;
      this.ultraTreeTyohyoMenu.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.ultraTreeTyohyoMenu_NodeMouseClick);
      this.ultraTreeTyohyoMenu.KeyDown += new KeyEventHandler(this.ultraTreeTyohyoMenu_KeyDown);
      // 
      // ultraGroupBox1, ultraButtonMenuSet（Click は継承先が登録）
      // 
      this.ultraGroupBox1.Controls.Add(this.ultraButtonMenuSet);
      this.ultraGroupBox1.Dock = DockStyle.Bottom;
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      this.ultraGroupBox1.Size = new System.Drawing.Size(200, 49);
      this.ultraButtonMenuSet.Location = new System.Drawing.Point(8, 13);
      this.ultraButtonMenuSet.Name = "ultraButtonMenuSet";
      this.ultraButtonMenuSet.Size = new System.Drawing.Size(120, 30);
      this.ultraButtonMenuSet.Text = "メニュー設定";
      this.ultraButtonMenuSet.Visible = false;
      // 
      // panel1：帳票メニューのペインの中身
      // 
      this.panel1.Controls.Add(this.ultraTreeTyohyoMenu);
      this.panel1.Controls.Add(this.ultraGroupBox1);
      this.panel1.Name = "panel1";
      // 
      // panel2：互換チェックのペインの中身（継承先がエラー一覧を置く）
      // 
      this.panel2.Name = "panel2";
      // 
      // ultraDockManager1（表示は起動処理の最後）
      // 
      dockAreaPane1.Panes.Add(dockableControlPane1);
      dockAreaPane1.Size = new System.Drawing.Size(205, 328);
      dockAreaPane2.Panes.Add(dockableControlPane2);
      dockAreaPane2.Size = new System.Drawing.Size(559, 164);
      this.ultraDockManager1.DockAreas.AddRange(new DockAreaPane[] { dockAreaPane1, dockAreaPane2 });
      this.ultraDockManager1.Visible = false;
      this.windowDockingArea2.Controls.Add(this.dockableWindow2);
      this.windowDockingArea2.Name = "windowDockingArea2";
      this.windowDockingArea2.DockAreaPane = dockAreaPane1;
      this.dockableWindow2.Name = "dockableWindow2";
      this.dockableWindow2.Pane = dockableControlPane1;
      this.windowDockingArea1.Controls.Add(this.dockableWindow1);
      this.windowDockingArea1.Name = "windowDockingArea1";
      this.windowDockingArea1.DockAreaPane = dockAreaPane2;
      this.dockableWindow1.Name = "dockableWindow1";
      this.dockableWindow1.Pane = dockableControlPane2;
      this.windowDockingArea3.Name = "windowDockingArea3";
      this.windowDockingArea3.Size = new System.Drawing.Size(0, 0);
      this.windowDockingArea4.Name = "windowDockingArea4";
      this.windowDockingArea4.Size = new System.Drawing.Size(0, 0);
      this._FormMainBaseAutoHideControl.Name = "_FormMainBaseAutoHideControl";
      this._FormMainBaseAutoHideControl.Size = new System.Drawing.Size(0, 0);
      this._FormMainBaseUnpinnedTabAreaTop.Name = "_FormMainBaseUnpinnedTabAreaTop";
      this._FormMainBaseUnpinnedTabAreaTop.Size = new System.Drawing.Size(0, 0);
      this._FormMainBaseUnpinnedTabAreaBottom.Name = "_FormMainBaseUnpinnedTabAreaBottom";
      this._FormMainBaseUnpinnedTabAreaBottom.Size = new System.Drawing.Size(0, 0);
      this._FormMainBaseUnpinnedTabAreaLeft.Name = "_FormMainBaseUnpinnedTabAreaLeft";
      this._FormMainBaseUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 0);
      this._FormMainBaseUnpinnedTabAreaRight.Name = "_FormMainBaseUnpinnedTabAreaRight";
      this._FormMainBaseUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 0);
      // 
      // UCDataListRecentOpen：最近開いたデータ（データを開いていないとき表示）
      // 
      this.UCDataListRecentOpen.Dock = DockStyle.Fill;
      this.UCDataListRecentOpen.Name = "UCDataListRecentOpen";
      // 
      // FormMainBase
      // 
      this.ClientSize = new System.Drawing.Size(764, 543);
      this.MinimumSize = new System.Drawing.Size(640, 480);
      this.Controls.Add(this.UCDataListRecentOpen);
      this.Controls.Add(this.windowDockingArea2);
      this.Controls.Add(this.windowDockingArea1);
      this.Controls.Add(this.windowDockingArea3);
      this.Controls.Add(this.windowDockingArea4);
      this.Controls.Add(this._FormMainBaseAutoHideControl);
      this.Controls.Add(this._FormMainBaseUnpinnedTabAreaLeft);
      this.Controls.Add(this._FormMainBaseUnpinnedTabAreaRight);
      this.Controls.Add(this._FormMainBaseUnpinnedTabAreaTop);
      this.Controls.Add(this._FormMainBaseUnpinnedTabAreaBottom);
      this.Controls.Add(this.ultraStatusBar1);
      this.Controls.Add(this._FormMainBase_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._FormMainBase_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._FormMainBase_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this._FormMainBase_Toolbars_Dock_Area_Top);
      this.Name = "FormMainBase";
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.Shown += new System.EventHandler(this.FormMainBase_Shown);
      this.FormClosing += new FormClosingEventHandler(this.FormMainBase_FormClosing);
      this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
      this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
      this.contextMenuStrip1.ResumeLayout(false);
      this.ultraGroupBox1.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #region デザイナ補助

    // ツール：キー、表示名、説明。種類は P=ポップアップ S=状態ボタン L=ラベル（無印はボタン）
    private static readonly string[][] TOOL_DEFINITIONS = {
      new[] { "P", "ファイル", "ファイル(&F)", "" },
      new[] { "", "新規作成", "新規作成(&N)", "新しいデータを作成します" },
      new[] { "", "開く", "開く(&O)...", "保存されているデータを開きます" },
      new[] { "", "上書き", "上書き保存(&S)", "開いているデータを保存します" },
      new[] { "", "閉じる", "閉じる(&C)", "開いているデータを閉じます" },
      new[] { "", "バックアップ", "バックアップ(&B)...", "データをバックアップします" },
      new[] { "", "リストア", "リストア(&R)...", "バックアップしたデータを戻します" },
      new[] { "", "削除", "削除(&D)...", "データを削除します" },
      new[] { "", "ステータス変更", "ステータス変更(&U)...", "データのステータスを変更します" },
      new[] { "", "税理士基本情報一括変更", "税理士基本情報一括変更(&Z)...", "複数のデータの税理士基本情報を変更します" },
      new[] { "", "データ繰越", "データ繰越(&K)...", "前年度のデータを繰り越します" },
      new[] { "", "データ繰越Old", "データ繰越(&K)...", "前年度のデータを繰り越します" },
      new[] { "", "データ繰越New", "データ繰越(&K)...", "前年度のデータを繰り越します" },
      new[] { "", "データ繰越B", "データ繰越(&K)...", "前年度のデータを繰り越します" },
      new[] { "", "データ変換", "データ変換(&H)...", "データを変換します" },
      new[] { "", "修正申告データ作成", "修正申告データ作成(&E)...", "修正申告用のデータを作成します" },
      new[] { "", "予定申告データ作成", "予定申告データ作成...", "予定申告用のデータを作成します" },
      new[] { "", "納付書伝送ファイル作成", "納付書伝送ファイル作成...", "納付書の伝送ファイルを作成します" },
      new[] { "", "テキストファイルの読込・出力", "テキストファイルの読込・出力...", "テキストファイルを読込・出力します" },
      new[] { "P", "翌年度準備処理", "翌年度準備処理(&Y)", "" },
      new[] { "", "準備データ作成", "準備データ作成(&M)...", "翌年度の準備データを作成します" },
      new[] { "", "準備入力", "準備入力(&I)...", "翌年度の準備データを入力します" },
      new[] { "", "終了", "終了(&X)", "プログラムを終了します" },
      new[] { "P", "編集", "編集(&E)", "" },
      new[] { "", "切り取り", "切り取り(&T)", "入力中の文字を切り取ります" },
      new[] { "", "コピー", "コピー(&C)", "入力中の文字をコピーします" },
      new[] { "", "貼り付け", "貼り付け(&P)", "文字を貼り付けます" },
      new[] { "", "項目の編集", "項目の編集(&L)...", "選択項目の内容を編集します" },
      new[] { "P", "行の編集", "行の編集(&G)", "" },
      new[] { "", "行の挿入", "行の挿入(&I)", "現在の行に空の行を挿入します" },
      new[] { "", "行の削除", "行の削除(&D)", "現在の行を削除します" },
      new[] { "", "行のコピー", "行のコピー(&C)", "現在の行をコピーします" },
      new[] { "", "行の貼付け", "行の貼付け(&V)", "コピーした行を現在の行に貼り付けます" },
      new[] { "", "上へ移動", "上へ移動(&U)", "現在の行を上の行と入れ替えます" },
      new[] { "", "下へ移動", "下へ移動(&B)", "現在の行を下の行と入れ替えます" },
      new[] { "P", "列の編集", "列の編集(&R)", "" },
      new[] { "", "列の挿入", "列の挿入(&I)", "現在の列に空の列を挿入します" },
      new[] { "", "列の削除", "列の削除(&D)", "現在の列を削除します" },
      new[] { "", "列のコピー", "列のコピー(&C)", "現在の列をコピーします" },
      new[] { "", "列の貼付け", "列の貼付け(&V)", "コピーした列を現在の列に貼り付けます" },
      new[] { "", "左へ移動", "左へ移動(&L)", "現在の列を左の列と入れ替えます" },
      new[] { "", "右へ移動", "右へ移動(&R)", "現在の列を右の列と入れ替えます" },
      new[] { "", "帳票名の編集", "帳票名の編集...", "帳票名を編集します" },
      new[] { "", "小計の設定", "小計の設定...", "小計を設定します" },
      new[] { "P", "表示", "表示(&V)", "" },
      new[] { "", "前のページ", "前のページ", "前のページを表示します" },
      new[] { "", "次のページ", "次のページ", "次のページを表示します" },
      new[] { "", "レイアウトの初期化", "レイアウトの初期化(&R)", "ツールバーと帳票メニューの配置を初期状態に戻します" },
      new[] { "P", "印刷", "印刷(&P)", "" },
      new[] { "", "申告書印刷", "申告書印刷(&S)...", "申告書をOCR印刷します" },
      new[] { "P", "青色決算書印刷", "青色決算書印刷(&K)", "" },
      new[] { "", "A3印刷", "A3用紙に印刷(&3)...", "青色決算書をA3用紙に印刷します" },
      new[] { "", "A4印刷", "A4用紙に印刷(&4)...", "青色決算書をA4用紙に印刷します" },
      new[] { "", "収支内訳書印刷", "収支内訳書印刷(&U)...", "収支内訳書をOCR印刷します" },
      new[] { "", "住宅借入金計算書印刷", "住宅借入金計算書印刷(&J)...", "住宅借入金等特別控除額の計算明細書を印刷します" },
      new[] { "", "白紙印刷", "白紙印刷(&H)...", "帳票を白紙に印刷します" },
      new[] { "", "OCR印刷", "OCR印刷...", "OCR用紙に印刷します" },
      new[] { "", "あて名印刷", "あて名印刷...", "あて名を印刷します" },
      new[] { "", "印刷プレビュー", "印刷プレビュー(&V)", "表示中の帳票の印刷イメージを表示します" },
      new[] { "", "印字設定", "印字設定(&T)...", "表示中の帳票の印字を設定します" },
      new[] { "P", "ツール", "ツール(&T)", "" },
      new[] { "", "帳票メニューの設定", "帳票メニューの設定(&M)...", "帳票の追加・削除・並び替えを行います" },
      new[] { "", "処理選択", "処理選択...", "処理を選択します" },
      new[] { "", "設定", "設定(&O)...", "プログラムの設定を変更します" },
      new[] { "P", "ヘルプ", "ヘルプ(&H)", "" },
      new[] { "", "目次", "目次(&C)", "ヘルプの目次を表示します" },
      new[] { "", "アップデート", "アップデート(&U)...", "プログラムの更新を確認します" },
      new[] { "", "バージョン情報", "バージョン情報(&A)...", "バージョン情報を表示します" },
      new[] { "", "SystemInfo", "システム情報(&I)", "システム情報を表示してクリップボードにコピーします" },
      new[] { "P", "デバッグ", "デバッグ(&D)", "" },
      new[] { "P", "デバッグ画面", "デバッグ画面", "" },
      new[] { "P", "所得税デバッグ画面", "所得税デバッグ画面", "" },
      new[] { "", "RowDataMonitor", "RowDataMonitor", "" },
      new[] { "", "ＤＢデータ作成", "ＤＢデータ作成", "" },
      new[] { "", "青色決算書_一般_三頁(KOA213)", "青色決算書_一般_三頁(KOA213)", "" },
      new[] { "", "青色決算書_農業_三頁(KOA243)", "青色決算書_農業_三頁(KOA243)", "" },
      new[] { "", "青色決算書_不動産_三頁(KOA223)", "青色決算書_不動産_三頁(KOA223)", "" },
      new[] { "", "収支内訳書_一般_二頁(KOA112)", "収支内訳書_一般_二頁(KOA112)", "" },
      new[] { "", "収支内訳書_農業_二頁(KOA122)", "収支内訳書_農業_二頁(KOA122)", "" },
      new[] { "", "収支内訳書_不動産_二頁(KOA132)", "収支内訳書_不動産_二頁(KOA132)", "" },
      new[] { "", "損益通算のワークシート(KODE01)", "損益通算のワークシート(KODE01)", "" },
      new[] { "", "繰越損失控除(KODE02)", "繰越損失控除(KODE02)", "" },
      new[] { "", "所得の内訳書(KODE03)", "所得の内訳書(KODE03)", "" },
      new[] { "", "第二表(KODE04)", "第二表(KODE04)", "" },
      new[] { "", "第三表(KODE05)", "第三表(KODE05)", "" },
      new[] { "", "事業専従者(KODE06)", "事業専従者(KODE06)", "" },
      new[] { "", "送信票(KODE07)", "送信票(KODE07)", "" },
      new[] { "", "修正申告データ作成(KODE08)", "修正申告データ作成(KODE08)", "" },
      new[] { "", "E_tax用特殊番号(KODE91)", "E_tax用特殊番号(KODE91)", "" },
      new[] { "S", "非圧縮", "非圧縮で保存", "データを圧縮せずに保存します" },
      new[] { "S", "繰越変換モード", "繰越変換モード", "" },
      new[] { "L", "データ名", "データ名", "" },
      new[] { "L", "申告の種類", "申告の種類", "" },
      new[] { "L", "青白区分", "青色･白色区分", "" },
      new[] { "L", "翌年度準備", "翌年度準備データ", "" },
    };

    // ポップアップ・ツールバーに置くツール（"|" で始まるものはグループの先頭）
    private static readonly string[][] POPUP_CONTENTS = {
      new[] { "ファイル", "新規作成", "開く", "上書き", "閉じる", "|バックアップ", "リストア", "削除", "ステータス変更", "|税理士基本情報一括変更",
        "|データ繰越", "データ繰越Old", "データ繰越New", "データ繰越B", "データ変換", "修正申告データ作成", "予定申告データ作成", "納付書伝送ファイル作成",
        "テキストファイルの読込・出力", "|翌年度準備処理", "|終了" },
      new[] { "翌年度準備処理", "準備データ作成", "準備入力" },
      new[] { "編集", "切り取り", "コピー", "貼り付け", "|項目の編集", "|行の編集", "列の編集", "|帳票名の編集", "小計の設定" },
      new[] { "行の編集", "行の挿入", "行の削除", "行のコピー", "行の貼付け", "|上へ移動", "下へ移動" },
      new[] { "列の編集", "列の挿入", "列の削除", "列のコピー", "列の貼付け", "|左へ移動", "右へ移動" },
      new[] { "表示", "前のページ", "次のページ", "|レイアウトの初期化" },
      new[] { "印刷", "申告書印刷", "青色決算書印刷", "収支内訳書印刷", "住宅借入金計算書印刷", "|白紙印刷", "OCR印刷", "あて名印刷", "|印刷プレビュー", "印字設定" },
      new[] { "青色決算書印刷", "A3印刷", "A4印刷" },
      new[] { "ツール", "帳票メニューの設定", "処理選択", "|設定" },
      new[] { "ヘルプ", "目次", "|アップデート", "|バージョン情報", "SystemInfo" },
      new[] { "デバッグ", "デバッグ画面", "所得税デバッグ画面", "|非圧縮", "繰越変換モード" },
      new[] { "デバッグ画面", "RowDataMonitor", "ＤＢデータ作成" },
      new[] { "所得税デバッグ画面", "RowDataMonitor", "ＤＢデータ作成", "|青色決算書_一般_三頁(KOA213)", "青色決算書_農業_三頁(KOA243)", "青色決算書_不動産_三頁(KOA223)",
        "収支内訳書_一般_二頁(KOA112)", "収支内訳書_農業_二頁(KOA122)", "収支内訳書_不動産_二頁(KOA132)", "|損益通算のワークシート(KODE01)", "繰越損失控除(KODE02)",
        "所得の内訳書(KODE03)", "第二表(KODE04)", "第三表(KODE05)", "事業専従者(KODE06)", "送信票(KODE07)", "修正申告データ作成(KODE08)", "E_tax用特殊番号(KODE91)" },
    };

    // ツールバー：キー、表示名、行、中身
    private static readonly string[][] TOOLBAR_DEFINITIONS = {
      new[] { "MainMenu", "メインメニュー", "0", "ファイル", "編集", "表示", "印刷", "ツール", "ヘルプ", "デバッグ" },
      new[] { "標準", "標準ツールバー", "1", "新規作成", "開く", "上書き", "|印刷プレビュー", "申告書印刷", "|切り取り", "コピー", "貼り付け", "|帳票メニューの設定" },
      new[] { "Gyo_Edit_ToolBar", "行の編集ツールバー", "2", "行の挿入", "行の削除", "行のコピー", "行の貼付け", "|上へ移動", "下へ移動" },
      new[] { "情報ツールバー", "情報ツールバー", "3", "データ名", "|申告の種類", "|青白区分", "|翌年度準備" },
      new[] { "ページ変更ツールバー", "ページ変更ツールバー", "3", "前のページ", "次のページ" },
    };

    /// <summary>
    /// ツール・ポップアップ・ツールバーを作ります。
    /// </summary>
    private void InitializeToolbar()
    {
      foreach (string[] definition in TOOL_DEFINITIONS) {
        ToolBase tool = definition[0] == "P" ? new PopupMenuTool(definition[1]) : definition[0] == "S" ? new StateButtonTool(definition[1])
                      : definition[0] == "L" ? (ToolBase)new LabelTool(definition[1]) : new ButtonTool(definition[1]);
        tool.SharedProps.Caption = definition[2];
        tool.SharedProps.ToolTipText = definition[3];
        this.ultraToolbarsManager1.Tools.Add(tool);
      }
      this.ultraToolbarsManager1.Tools["デバッグ"].SharedProps.Visible = false;
      this.ultraToolbarsManager1.Tools["所得税デバッグ画面"].SharedProps.Visible = false;
      this.ultraToolbarsManager1.Tools["列の編集"].SharedProps.Visible = false;
      this.ultraToolbarsManager1.Tools["非圧縮"].SharedProps.Visible = true;
      foreach (string[] contents in POPUP_CONTENTS) {
        AddToolInstances(((PopupMenuTool)this.ultraToolbarsManager1.Tools[contents[0]]).Tools, contents, 1);
      }
      foreach (string[] bar in TOOLBAR_DEFINITIONS) {
        UltraToolbar toolbar = this.ultraToolbarsManager1.Toolbars.AddToolbar(bar[0]);
        toolbar.Text = bar[1];
        toolbar.DockedRow = int.Parse(bar[2]);
        toolbar.IsMainMenuBar = bar[0] == "MainMenu";
        AddToolInstances(toolbar.Tools, bar, 3);
      }
      this.ultraToolbarsManager1.Toolbars["ページ変更ツールバー"].DockedColumn = 1;
      this.ultraToolbarsManager1.Toolbars["ページ変更ツールバー"].Visible = false;
    }

    private static void AddToolInstances(ToolsCollection tools_, string[] keys_, int start_)
    {
      for (int i = start_; i < keys_.Length; i++) {
        bool first = keys_[i].StartsWith("|");
        tools_.AddTool(first ? keys_[i].Substring(1) : keys_[i]).InstanceProps.IsFirstInGroup = first;
      }
    }

    private void ContextItem(ToolStripMenuItem item_, string name_, string text_, string toolKey_)
    {
      item_.Name = name_;
      item_.Text = text_;
      item_.Tag = toolKey_;
      item_.Click += new System.EventHandler(this.ContextMenuItem_Click);
    }

    private void MessageSettingSet(MessageSetting setting_, string id_, string title_, string main_, string detail_, MessageIconType icon_)
    {
      setting_.AcceptButton = "LambdaOK";
      setting_.Button = new System.Collections.Generic.List<string> { "LambdaOK" };
      setting_.CancelButton = "LambdaOK";
      setting_.CheckBoxText = "";
      setting_.IconType = icon_;
      setting_.ID = id_;
      setting_.MessageDetail = detail_;
      setting_.MessageMain = main_;
      setting_.Title = title_;
    }

    #endregion
  }
}
