namespace Hand.Fendevio.Shotoku26
{
	using Hand.Fendevio.Lambda;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinToolTip;

	/// <summary>
	///  メイン画面
	/// </summary>
	public partial class FormMain : FormMainBase
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで修正しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			DataManager dataManager1 = new DataManager();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			UltraToolTipInfo ultraToolTipInfo1 = new UltraToolTipInfo("帳票の追加・削除・並び替え\r\nなどを行う画面を開きます", ToolTipImage.Default, "帳票メニューの設定", DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.ucSchemaError = new Hand.Fendevio.SchemaCheck.UCSchemaError();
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
			this.messageButton1 = new MessageButton();
			this.messageButton2 = new MessageButton();
			this.messageButton3 = new MessageButton();
			this.messageButton4 = new MessageButton();
			this.messageButton5 = new MessageButton();
			this.messageButton6 = new MessageButton();
			this.messageButton7 = new MessageButton();
			this.messageButton8 = new MessageButton();
			this.messageButton9 = new MessageButton();
			this.messageButton10 = new MessageButton();
			this.messageButton11 = new MessageButton();
			((System.ComponentModel.ISupportInitialize)(this.mainMenuDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
			this.windowDockingArea2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			this.SuspendLayout();
			// 
			// UCDataListRecentOpen
			// 
			dataManager1.AllCalculate = true;
			dataManager1.Ban = "";
			dataManager1.CheckSaveFileDBList = null;
			dataManager1.CheckSaveFileTreeList = null;
			dataManager1.DataFile = null;
			dataManager1.Edition = 0;
			dataManager1.ExcludeReCalcChange = false;
			dataManager1.FileEdition = "";
			dataManager1.FilePath = "";
			dataManager1.FileVersion = "";
			dataManager1.InitialShinkokuKubun = "";
			dataManager1.InvokeEvent = true;
			dataManager1.IsCompress = true;
			dataManager1.IsHenkanMode = false;
			dataManager1.IsInUse = false;
			dataManager1.IsOldEdition = false;
			dataManager1.IsReadOnly = false;
			dataManager1.IsSaveSameDirectory = Hand.Fendevio.Lambda.CurrentDirecotryConfirmType.None;
			dataManager1.LoadDBType = Hand.Fendevio.Lambda.DBType.Xml;
			dataManager1.MessageMan = this.messageManagerLambda;
			dataManager1.MessageManKobetu = null;
			dataManager1.Modified = false;
			dataManager1.OldTSetVersionUpType = Hand.Fendevio.Lambda.OldTSetVersionUpType.None;
			dataManager1.Product = Hand.Fendevio.Lambda.ProductType.None;
			dataManager1.ProgressDialog2 = null;
			dataManager1.ReadOnlyErrorMode = Hand.Fendevio.Lambda.Win32ErrorCode.Success;
			dataManager1.RecalculateFlag = false;
			dataManager1.SaveDBType = Hand.Fendevio.Lambda.DBType.CompressedXml;
			dataManager1.StorageForLoad = null;
			dataManager1.StorageForSave = null;
			dataManager1.Version = "";
			this.UCDataListRecentOpen.DataManager = dataManager1;
			// 
			// messageManagerKobetu
			// 
			this.messageManagerKobetu.MessageButtons.AddRange(new MessageButton[] {this.messageButton1, this.messageButton2, this.messageButton3, this.messageButton4, this.messageButton5, this.messageButton6, this.messageButton7, this.messageButton8, this.messageButton9, this.messageButton10, this.messageButton11});
			this.messageManagerKobetu.MessageSettings.AddRange(new MessageSetting[] {this.messageSetting1, this.messageSetting2, this.messageSetting3, this.messageSetting4, this.messageSetting5, this.messageSetting6, this.messageSetting7, this.messageSetting8, this.messageSetting9, this.messageSetting10, this.messageSetting11, this.messageSetting12, this.messageSetting13, this.messageSetting14, this.messageSetting15, this.messageSetting16});
			// 
			// ultraButtonMenuSet
			// 
			ultraToolTipInfo1.ToolTipText = "帳票の追加・削除・並び替え\r\nなどを行う画面を開きます";
			ultraToolTipInfo1.ToolTipTitle = "帳票メニューの設定";
			this.ultraToolTipManager1.SetUltraToolTip(this.ultraButtonMenuSet, ultraToolTipInfo1);
			this.ultraButtonMenuSet.Click += new System.EventHandler(this.ultraButtonMenuSet_Click);
			// 
			// ultraTabbedMdiManager1
			// 
			this.ultraTabbedMdiManager1.TabGroupSettings.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)15;
			this.ultraTabbedMdiManager1.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tabs;
			this.ultraTabbedMdiManager1.TabGroupSettings.TabButtonStyle = (Infragistics.Win.UIElementButtonStyle)15;
			this.ultraTabbedMdiManager1.TabGroupSettings.TabStyle = (Infragistics.Win.UltraWinTabs.TabStyle)9;
			appearance1.BackColor = System.Drawing.Color.AliceBlue;
			appearance1.BackColor2 = System.Drawing.Color.LightBlue;
			appearance1.BackGradientStyle = (Infragistics.Win.GradientStyle)25;
			appearance1.FontData.BoldAsString = "True";
			this.ultraTabbedMdiManager1.TabSettings.ActiveTabAppearance = appearance1;
			this.ultraTabbedMdiManager1.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTabbedMdiManager1.TabSettings.DisplayFormIcon = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTabbedMdiManager1.TabSettings.HotTrack = Infragistics.Win.DefaultableBoolean.True;
			appearance2.FontData.BoldAsString = "True";
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraTabbedMdiManager1.TabSettings.HotTrackTabAppearance = appearance2;
			// 
			// ultraDockManager1
			// 
			this.ultraDockManager1.DefaultGroupSettings.ForceSerialization = true;
			this.ultraDockManager1.DefaultPaneSettings.ForceSerialization = true;
			appearance3.BackColor = System.Drawing.Color.White;
			this.ultraDockManager1.NavigatorSettings.ItemDescriptionAreaAppearance = appearance3;
			this.ultraDockManager1.NavigatorSettings.MdiListCaption = "帳票一覧";
			appearance4.BackColor = System.Drawing.Color.MidnightBlue;
			appearance4.BackColor2 = System.Drawing.Color.SteelBlue;
			appearance4.BackGradientStyle = (Infragistics.Win.GradientStyle)11;
			appearance4.FontData.SizeInPoints = 12F;
			appearance4.ForeColor = System.Drawing.Color.White;
			this.ultraDockManager1.NavigatorSettings.SelectedItemAppearance = appearance4;
			// 
			// _FormMainBaseAutoHideControl
			// 
			this._FormMainBaseAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._FormMainBaseAutoHideControl.Size = new System.Drawing.Size(334, 846);
			// 
			// _FormMainBaseUnpinnedTabAreaTop
			// 
			this._FormMainBaseUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 182);
			this._FormMainBaseUnpinnedTabAreaTop.Size = new System.Drawing.Size(764, 0);
			// 
			// _FormMainBaseUnpinnedTabAreaBottom
			// 
			this._FormMainBaseUnpinnedTabAreaBottom.Size = new System.Drawing.Size(764, 0);
			// 
			// _FormMainBaseUnpinnedTabAreaRight
			// 
			this._FormMainBaseUnpinnedTabAreaRight.Location = new System.Drawing.Point(764, 182);
			this._FormMainBaseUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 328);
			// 
			// _FormMainBaseUnpinnedTabAreaLeft
			// 
			this._FormMainBaseUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 182);
			this._FormMainBaseUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 328);
			// 
			// windowDockingArea2
			// 
			this.windowDockingArea2.Location = new System.Drawing.Point(0, 182);
			this.windowDockingArea2.Size = new System.Drawing.Size(205, 328);
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.TabIndex = 56;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ucSchemaError);
			this.panel2.Size = new System.Drawing.Size(559, 138);
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Size = new System.Drawing.Size(559, 164);
			this.dockableWindow1.TabIndex = 57;
			// 
			// ucSchemaError
			// 
			this.ucSchemaError.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucSchemaError.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ucSchemaError.Location = new System.Drawing.Point(0, 0);
			this.ucSchemaError.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucSchemaError.MessageMan = null;
			this.ucSchemaError.Name = "ucSchemaError";
			this.ucSchemaError.Size = new System.Drawing.Size(559, 138);
			this.ucSchemaError.TabIndex = 0;
			// 
			// messageSetting1
			// 
			this.messageSetting1.AcceptButton = "SHOTOKU001Yes";
			this.messageSetting1.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting1.Button")));
			this.messageSetting1.CancelButton = "SHOTOKU001No";
			this.messageSetting1.CheckBoxText = "";
			this.messageSetting1.IconType = Hand.Fendevio.Lambda.MessageIconType.Question;
			this.messageSetting1.ID = "SHOTOKU001";
			this.messageSetting1.MessageDetail = "";
			this.messageSetting1.MessageMain = "金融機関の入力内容はクリアされます\r\nよろしいですか？";
			this.messageSetting1.Title = "還付金融機関";
			// 
			// messageSetting2
			// 
			this.messageSetting2.AcceptButton = "SHOTOKU002Yes";
			this.messageSetting2.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting2.Button")));
			this.messageSetting2.CancelButton = "SHOTOKU002No";
			this.messageSetting2.CheckBoxText = "";
			this.messageSetting2.IconType = Hand.Fendevio.Lambda.MessageIconType.Question;
			this.messageSetting2.ID = "SHOTOKU002";
			this.messageSetting2.MessageDetail = "";
			this.messageSetting2.MessageMain = "郵便局の入力内容はクリアされます\r\nよろしいですか？";
			this.messageSetting2.Title = "還付金融機関";
			// 
			// messageSetting3
			// 
			this.messageSetting3.AcceptButton = "SHOTOKUOK";
			this.messageSetting3.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting3.Button")));
			this.messageSetting3.CancelButton = "";
			this.messageSetting3.CheckBoxText = "";
			this.messageSetting3.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting3.ID = "SHOTOKU003";
			this.messageSetting3.MessageDetail = "";
			this.messageSetting3.MessageMain = "基本情報の繰越損失、申告書税額計算他の\r\n予定納税額に金額が入力されています\r\n一般Aでは対応できませんのでご注意下さい";
			this.messageSetting3.Title = "確認";
			// 
			// messageSetting4
			// 
			this.messageSetting4.AcceptButton = "SHOTOKUOK";
			this.messageSetting4.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting4.Button")));
			this.messageSetting4.CancelButton = "";
			this.messageSetting4.CheckBoxText = "";
			this.messageSetting4.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting4.ID = "SHOTOKU004";
			this.messageSetting4.MessageDetail = "";
			this.messageSetting4.MessageMain = "基本情報の申告の種類が一般Aになっています\r\n前年からの繰越損失額を本年分から差し引く場合は、\r\n一般Bを選択してください";
			this.messageSetting4.Title = "確認";
			// 
			// messageSetting5
			// 
			this.messageSetting5.AcceptButton = "SHOTOKU005Yes";
			this.messageSetting5.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting5.Button")));
			this.messageSetting5.CancelButton = "SHOTOKU005No";
			this.messageSetting5.CheckBoxText = "";
			this.messageSetting5.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting5.ID = "SHOTOKU005";
			this.messageSetting5.MessageDetail = "";
			this.messageSetting5.MessageMain = "申告書税額計算他の所得の内訳(源泉徴収税額)の\r\n入力値をクリアして、入力方法の選択を手入力から\r\n自動計算に変更します";
			this.messageSetting5.Title = "確認";
			// 
			// messageSetting6
			// 
			this.messageSetting6.AcceptButton = "SHOTOKU006Yes";
			this.messageSetting6.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting6.Button")));
			this.messageSetting6.CancelButton = "SHOTOKU006No";
			this.messageSetting6.CheckBoxText = "";
			this.messageSetting6.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting6.ID = "SHOTOKU006";
			this.messageSetting6.MessageDetail = "";
			this.messageSetting6.MessageMain = "送信票の入力内容をすべてクリアし、\r\n帳票選択の内容を読込みます";
			this.messageSetting6.Title = "内容転記の確認";
			// 
			// messageSetting7
			// 
			this.messageSetting7.AcceptButton = "SHOTOKUOK";
			this.messageSetting7.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting7.Button")));
			this.messageSetting7.CancelButton = "";
			this.messageSetting7.CheckBoxText = "";
			this.messageSetting7.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting7.ID = "SHOTOKU007";
			this.messageSetting7.MessageDetail = "";
			this.messageSetting7.MessageMain = "分離課税の所得が3種類以上あるため\r\n第五表に転記することができません\r\n処理終了後、第五表の(10)、(11)、(29)、(30)、\r\n(32)、(33)欄をご確認下さい";
			this.messageSetting7.Title = "確認";
			// 
			// messageSetting8
			// 
			this.messageSetting8.AcceptButton = "SHOTOKUOK";
			this.messageSetting8.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting8.Button")));
			this.messageSetting8.CancelButton = "";
			this.messageSetting8.CheckBoxText = "";
			this.messageSetting8.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting8.ID = "SHOTOKU008";
			this.messageSetting8.MessageDetail = "";
			this.messageSetting8.MessageMain = "地方公共団体コードがマスターファイルと\r\n一致しませんでしたので、地方公共団体\r\nコードをクリアしました。\r\n基本情報の地方公共団体コードの各欄を\r\nご確認下さい。";
			this.messageSetting8.Title = "地方公共団体コードチェック";
			// 
			// messageSetting9
			// 
			this.messageSetting9.AcceptButton = "SHOTOKUOK";
			this.messageSetting9.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting9.Button")));
			this.messageSetting9.CancelButton = "";
			this.messageSetting9.CheckBoxText = "";
			this.messageSetting9.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting9.ID = "SHOTOKU009";
			this.messageSetting9.MessageDetail = "";
			this.messageSetting9.MessageMain = "申告書－所得控除－社会保険料の明細の\r\n内容が、変更されました。\r\n社会保険料の明細欄をご確認下さい。";
			this.messageSetting9.Title = "確認";
			// 
			// messageSetting10
			// 
			this.messageSetting10.AcceptButton = "SHOTOKUOK";
			this.messageSetting10.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting10.Button")));
			this.messageSetting10.CancelButton = "";
			this.messageSetting10.CheckBoxText = "";
			this.messageSetting10.IconType = Hand.Fendevio.Lambda.MessageIconType.Error;
			this.messageSetting10.ID = "SHOTOKU010";
			this.messageSetting10.MessageDetail = "以下のデータはエラーによりデータ連動に失敗しました。\r\n\r\n\u3000\u3000<0>\r\n\r\n減価償却プログラムで開いているデータはデータ連動できません。\r\nいったんデータを閉じてから行ってください。";
			this.messageSetting10.MessageMain = "エラー発生によりデータ連動は失敗しました";
			this.messageSetting10.Title = "データ連動エラー";
			// 
			// messageSetting11
			// 
			this.messageSetting11.AcceptButton = "SHOTOKUOK";
			this.messageSetting11.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting11.Button")));
			this.messageSetting11.CancelButton = "";
			this.messageSetting11.CheckBoxText = "";
			this.messageSetting11.IconType = Hand.Fendevio.Lambda.MessageIconType.Error;
			this.messageSetting11.ID = "SHOTOKU011";
			this.messageSetting11.MessageDetail = "以下のデータはエラーによりデータ連動に失敗しました。\r\n\r\n\u3000\u3000<0>\r\n\r\n選択された減価償却データは、所得税システムの読込対象連動バージョンより\r\n新しいバージョンのデータです。\r\n所得税システムのアップデートを行い、連動をやりなおしてください。";
			this.messageSetting11.MessageMain = "エラー発生によりデータ連動は失敗しました";
			this.messageSetting11.Title = "データ連動エラー";
			// 
			// messageSetting12
			// 
			this.messageSetting12.AcceptButton = "SHOTOKUOK";
			this.messageSetting12.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting12.Button")));
			this.messageSetting12.CancelButton = "";
			this.messageSetting12.CheckBoxText = "";
			this.messageSetting12.IconType = Hand.Fendevio.Lambda.MessageIconType.Error;
			this.messageSetting12.ID = "SHOTOKU012";
			this.messageSetting12.MessageDetail = "以下のデータはエラーによりデータ連動に失敗しました。\r\n\r\n\u3000\u3000<0>\r\n\r\n選択された減価償却データは、所得税システムの読込対象連動バージョンより\r\n古いバージョンのデータです。\r\n最新の減価償却システムで保存しなおしてから、連動をやりなおしてください。";
			this.messageSetting12.MessageMain = "エラー発生によりデータ連動は失敗しました";
			this.messageSetting12.Title = "データ連動エラー";
			// 
			// messageSetting13
			// 
			this.messageSetting13.AcceptButton = "SHOTOKUOK";
			this.messageSetting13.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting13.Button")));
			this.messageSetting13.CancelButton = "SHOTOKUCancel";
			this.messageSetting13.CheckBoxText = "";
			this.messageSetting13.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting13.ID = "SHOTOKU013";
			this.messageSetting13.MessageDetail = "";
			this.messageSetting13.MessageMain = "データ連動処理を開始します。\r\n既に入力済みの減価償却明細データは削除されます。\r\n\r\n※減価償却明細以外のデータが削除されることはありません。\r\n\r\nよろしいですか？";
			this.messageSetting13.Title = "減価償却データ連動";
			// 
			// messageSetting14
			// 
			this.messageSetting14.AcceptButton = "SHOTOKUOK";
			this.messageSetting14.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting14.Button")));
			this.messageSetting14.CancelButton = "";
			this.messageSetting14.CheckBoxText = "";
			this.messageSetting14.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting14.ID = "SHOTOKU014";
			this.messageSetting14.MessageDetail = "";
			this.messageSetting14.MessageMain = "連動の対象となる帳票が帳票メニューに表示されていません";
			this.messageSetting14.Title = "減価償却データ連動";
			// 
			// messageSetting15
			// 
			this.messageSetting15.AcceptButton = "SHOTOKUOK";
			this.messageSetting15.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting15.Button")));
			this.messageSetting15.CancelButton = "";
			this.messageSetting15.CheckBoxText = "";
			this.messageSetting15.IconType = Hand.Fendevio.Lambda.MessageIconType.Information;
			this.messageSetting15.ID = "SHOTOKU015";
			this.messageSetting15.MessageDetail = "連動する減価償却のデータが選択されていません。\r\nデータを選択してから「次へ」を押して下さい。";
			this.messageSetting15.MessageMain = "連動するデータを選択してください";
			this.messageSetting15.Title = "減価償却データ連動";
			// 
			// messageSetting16
			// 
			this.messageSetting16.AcceptButton = "SHOTOKUOK";
			this.messageSetting16.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting16.Button")));
			this.messageSetting16.CancelButton = "";
			this.messageSetting16.CheckBoxText = "";
			this.messageSetting16.IconType = Hand.Fendevio.Lambda.MessageIconType.Error;
			this.messageSetting16.ID = "SHOTOKU016";
			this.messageSetting16.MessageDetail = resources.GetString("messageSetting16.MessageDetail");
			this.messageSetting16.MessageMain = "データ連動処理中にエラーが発生しました";
			this.messageSetting16.Title = "減価償却データ連動";
			// 
			// messageButton1
			// 
			this.messageButton1.Enable = false;
			this.messageButton1.ID = "SHOTOKUOK";
			this.messageButton1.Text = "&OK";
			this.messageButton1.Tooltip = "";
			// 
			// messageButton2
			// 
			this.messageButton2.Enable = false;
			this.messageButton2.ID = "HOJINHelp";
			this.messageButton2.Text = "ヘルプ(&H)";
			this.messageButton2.Tooltip = "ヘルプを表示します";
			// 
			// messageButton3
			// 
			this.messageButton3.Enable = false;
			this.messageButton3.ID = "SHOTOKU001Yes";
			this.messageButton3.Text = "はい(&Y)";
			this.messageButton3.Tooltip = "金融機関の入力内容をクリアします";
			// 
			// messageButton4
			// 
			this.messageButton4.Enable = false;
			this.messageButton4.ID = "SHOTOKU001No";
			this.messageButton4.Text = "いいえ(&N)";
			this.messageButton4.Tooltip = "還付金融機関を「金融機関」に戻します";
			// 
			// messageButton5
			// 
			this.messageButton5.Enable = false;
			this.messageButton5.ID = "SHOTOKU002Yes";
			this.messageButton5.Text = "はい(&Y)";
			this.messageButton5.Tooltip = "郵便局の入力内容をクリアします";
			// 
			// messageButton6
			// 
			this.messageButton6.Enable = false;
			this.messageButton6.ID = "SHOTOKU002No";
			this.messageButton6.Text = "いいえ(&N)";
			this.messageButton6.Tooltip = "還付金融機関を「郵便局」に戻します";
			// 
			// messageButton7
			// 
			this.messageButton7.Enable = false;
			this.messageButton7.ID = "SHOTOKU005Yes";
			this.messageButton7.Text = "はい(&Y)";
			this.messageButton7.Tooltip = "入力値をクリアして、自動計算に変更します";
			// 
			// messageButton8
			// 
			this.messageButton8.Enable = false;
			this.messageButton8.ID = "SHOTOKU005No";
			this.messageButton8.Text = "いいえ(&N)";
			this.messageButton8.Tooltip = "変更しません";
			// 
			// messageButton9
			// 
			this.messageButton9.Enable = false;
			this.messageButton9.ID = "SHOTOKU006Yes";
			this.messageButton9.Text = "はい(&Y)";
			this.messageButton9.Tooltip = "送信表の入力内容をすべてクリアし、\r\n帳票選択の内容を読込みます";
			// 
			// messageButton10
			// 
			this.messageButton10.Enable = false;
			this.messageButton10.ID = "SHOTOKU006No";
			this.messageButton10.Text = "いいえ(&N)";
			this.messageButton10.Tooltip = "内容転記を中断します";
			// 
			// messageButton11
			// 
			this.messageButton11.Enable = false;
			this.messageButton11.ID = "SHOTOKUCancel";
			this.messageButton11.Text = "キャンセル";
			this.messageButton11.Tooltip = "";
			// 
			// FormMain
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(764, 543);
			this.Margin = new System.Windows.Forms.Padding(36, 24, 36, 24);
			this.Name = "FormMain";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.MdiChildActivate += new System.EventHandler(this.FormMain_MdiChildActivate);
			this.Shown += new System.EventHandler(this.FormMain_Shown);
			this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaRight, 0);
			this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaLeft, 0);
			this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaBottom, 0);
			this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaTop, 0);
			this.Controls.SetChildIndex(this.windowDockingArea2, 0);
			this.Controls.SetChildIndex(this.UCDataListRecentOpen, 0);
			this.Controls.SetChildIndex(this._FormMainBaseAutoHideControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.mainMenuDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
			this.windowDockingArea2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
