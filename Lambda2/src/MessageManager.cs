/*
 * Holds message definitions and button definitions as designer-editable collections and turns a
 * message ID into a modal dialog. MessageShow and HMessageShow look up a MessageSetting by ID and
 * run its Title, MessageMain, MessageDetail and the button tooltips through ReplaceCommand, so
 * tokens such as <0> take values from an argument array. Each button ID in the setting is resolved
 * against MessageButtons, and copies are handed to a MessageBase or NewMessageBase window whose
 * Result string is returned. Any exception on the way, including an unknown message ID, yields an
 * empty string instead. MessageShow also stores the dialog's checkbox state in MessageCheck.
 * SimpleMessageShow builds a one-button window straight from its arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
  /// <summary>
  /// The designer attribute ties this component to MessageManagerDesigner for design-time editing,
  /// and the toolbox bitmap is taken from the Component type.
  /// </summary>
  [ToolboxBitmap(typeof(System.ComponentModel.Component))]
  [Designer(typeof(MessageManagerDesigner))]
  public class MessageManager : System.ComponentModel.Component
  {
    //メッセージボタンの外見、種類を定義するコレクション
    private MessageButtonCollection _messageButtons;
    //メッセージ番号、文言をもつメッセージ構成定義をもつコレクション
    private MessageSettingCollection _messageSettings;

    //メッセージチェックボックスフラグ
    private bool messageCheck;

    /// <summary>
    /// Created in InitializeComponent and released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Starts as true; every MessageShow and HMessageShow call copies it into its window, while
    /// SimpleMessageShow does not set it.
    /// </summary>
    private bool isDetailMessageDisp = true;		

    /// <summary>
    /// Used when no designer container is supplied; it still creates both definition collections,
    /// so lookups start against empty lists rather than null.
    /// </summary>
    public MessageManager()
    {
      InitializeComponent();
      InitializeProc();
    }

    /// <summary>
    /// Adding this component to the container means it is disposed when the container is disposed.
    /// </summary>
    public MessageManager(System.ComponentModel.IContainer container)
    {
      //
      // Windows.Forms クラス コンポーネント デザイナ サポートに必要です。
      //
      container.Add(this);
      InitializeComponent();

      // Collections start empty here; entries only arrive later through the MessageSettings and
      // MessageButtons properties.
      InitializeProc();
    }

    private void InitializeProc()
    {
      _messageSettings = new MessageSettingCollection();
      _messageButtons = new MessageButtonCollection();			
    }


    /// <summary>
    /// Read at the moment a dialog is built, so a change only affects dialogs shown afterwards.
    /// </summary>
    public bool IsDetailMessageDisp
    {
      get
      {
        return this.isDetailMessageDisp;
      }
      set
      {
        this.isDetailMessageDisp = value;
      }
    }	

    /// <summary>
    /// Content visibility makes the designer serialize the items inside the collection instead of
    /// assigning a new collection object, so the getter must return the live collection.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public MessageButtonCollection MessageButtons
    {
      get
      {
        return this._messageButtons;
      }
      set
      {
        this._messageButtons = value;
      }
    }

    /// <summary>
    /// Serialized by content in the same way as MessageButtons.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public MessageSettingCollection MessageSettings
    {
      get
      {
        return this._messageSettings;
      }
      set
      {
        this._messageSettings = value;
      }
    }


    /// <summary>
    /// メッセージボタン定義取得
    /// </summary>
    /// <param name="ID_">ボタン定義ID</param>
    /// <returns></returns>
    public MessageButton MessageButton(string ID_)
    {
      // Linear scan in collection order with case-sensitive string equality; with duplicate IDs
      // the first entry wins. Null comes back when nothing matches, and the dialog builders use
      // that to skip unknown button IDs.
      foreach(MessageButton m in this._messageButtons)
      {
        if(m.ID == ID_)
        {
          return m;
        }
      }

      return null;
    }
    /// <summary>
    /// メッセージ定義取得
    /// </summary>
    /// <param name="ID_">メッセージ定義ID</param>
    /// <returns></returns>
    public MessageSetting MessageSetting(string ID_)
    {
      // Same first-match scan as the button lookup. A null result makes the callers' first use of
      // setting throw, and their catch turns that into an empty result.
      foreach(MessageSetting m in this._messageSettings)
      {
        if(m.ID == ID_)
        {
          return m;
        }
      }

      return null;
    }

    /// <summary>
    /// Holds the checkbox state of the dialog shown by the most recent MessageShow call;
    /// HMessageShow and SimpleMessageShow leave it untouched.
    /// </summary>
    public bool MessageCheck
    {
      get
      {
        return this.messageCheck;
      }
      set
      {
        this.messageCheck = value;
      }
    }

    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <returns></returns>
    public string MessageShow(string ID_)
    {
      // Resolves to the (ID, SubID, arguments) overload with no sub ID and a null argument array,
      // so any <n> tokens stay in the text as written.
      return this.MessageShow(ID_, "", null);
    } //string MessageShow(string ID_)

    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <param name="Argument_">メッセージに使用する置き換え文字列</param>
    /// <returns></returns>
    public string MessageShow(string ID_, string[] Argument_)
    {
      return this.MessageShow(ID_, "", Argument_, null);
    } //string MessageShow(string ID_, string[] Argument_)

    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <param name="owner_">オーナーフォーム</param>
    /// <returns></returns>
    public string MessageShow(string ID_, Form owner_)
    {
      // Owner form without arguments; the dialog is shown modal to owner_.
      return this.MessageShow(ID_, "", null, owner_);
    } //string MessageShow(string ID_, string[] Argument_)

    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <param name="Argument_">メッセージに使用する置き換え文字列</param>
    /// <returns></returns>
    public string MessageShow(string ID_, string SubID_, string[] Argument_)
    {
      // Adds a sub ID that is appended to the displayed ID in parentheses.
      return this.MessageShow(ID_, SubID_, Argument_, null);
    } //string MessageShow(string ID_, string[] Argument_)

    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <param name="Argument_">メッセージに使用する置き換え文字列</param>
    /// <param name="owner_">オーナーフォーム</param>
    /// <returns></returns>
    public string MessageShow(string ID_, string[] Argument_, Form owner_)
    {
      return this.MessageShow(ID_, "", Argument_, owner_);
    } //string MessageShow(string ID_, string[] Argument_)

    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <param name="Argument_">メッセージに使用する置き換え文字列</param>
    /// <param name="owner_">オーナーフォーム</param>
    /// <returns></returns>
    public string MessageShow(string ID_, string SubID_, string[] Argument_, Form owner_)
    {
      // Every failure below, from an unknown ID to an error while building or showing the window,
      // lands in the catch and returns an empty string.
      try
      {
        MessageSetting setting = this.MessageSetting(ID_);

        // The return inside using reads Result before the window is disposed.
        using(MessageBase win = new MessageBase())
        {
          win.Title = ReplaceCommand(setting.Title, Argument_) + "　　（メッセージID：" + setting.ID + "）";
          win.MessageMain = ReplaceCommand(setting.MessageMain, Argument_);
          win.MessageDetail = ReplaceCommand(setting.MessageDetail, Argument_);
          win.IsDetailMessageDisp = this.isDetailMessageDisp;
          // SubID_ "2" gives "E001(2)". Only an empty string gives the bare ID; a null SubID_ is
          // not equal to "" and produces "E001()".
          win.ID = SubID_ != "" ? setting.ID + "(" + SubID_ + ")" : setting.ID;
          win.IconType = setting.IconType;
          win.Button.Clear();
          // Buttons keep the order of the setting's ID list. IDs that match no MessageButton are
          // left out, so the list can be shorter than the setting's list or empty.
          List<MessageButton> list = new List<MessageButton>();
          for(int i = 0; i < setting.Button.Count; i++)
          {
            MessageButton button = this.MessageButton(setting.Button[i]);

            if(button != null)
            {
              //	ファイルから呼び出すデータが参照入る事へ対策
              MessageButton btn = new MessageButton();
              // The window gets fresh MessageButton objects carrying ID, Text and a substituted
              // Tooltip, so token replacement never writes into the stored definition shared by
              // later calls.
              btn.ID = button.ID;
              btn.Text = button.Text;
              // When tooltips are switched off in the configuration, each copy gets an empty
              // tooltip and the window is also told not to show them.
              if(ConfigManager.GetInstance().Setting.IsTooltipShow)
              {
                btn.Tooltip = ReplaceCommand(button.Tooltip, Argument_);
              }
              else
                btn.Tooltip = "";
              list.Add(btn);
            }
          }

          win.Button = list;
          // Accept and cancel IDs are passed as stored and are not checked against the buttons
          // actually added.
          win.AcceptButtonID = setting.AcceptButton;
          win.CancelButtonID = setting.CancelButton;
          win.IsShowTooltip = ConfigManager.GetInstance().Setting.IsTooltipShow;
          win.CheckBoxText = setting.CheckBoxText;
          // Reset just before showing so the value afterwards belongs to this dialog only; if an
          // exception occurs earlier, MessageCheck keeps the value from the previous call.
          this.messageCheck = false;

          // With an owner the dialog is modal to that form; otherwise ShowDialog uses the
          // currently active window as owner.
          if(owner_ != null)
            win.ShowDialog(owner_);
          else
            win.ShowDialog();

          // Read after the modal dialog has closed.
          this.messageCheck = win.IsCheck;

          return win.Result;
        }
      }
      catch(Exception ex)
      {
        return "";
      }
    } //string MessageShow(string ID_, string[] Argument_, Form owner_)

    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <param name="Argument_">メッセージに使用する置き換え文字列</param>
    /// <param name="owner_">オーナーフォーム</param>
    /// <returns></returns>
    public string MessageShow(string ID_, string SubID_, string[] Argument_, Form owner_, bool IsCheck_)
    {
      // Same steps as the four-argument overload, except that the checkbox starts in the IsCheck_
      // state; MessageCheck still ends as whatever state the user left.
      try
      {
        MessageSetting setting = this.MessageSetting(ID_);

        using(MessageBase win = new MessageBase())
        {
          win.Title = ReplaceCommand(setting.Title, Argument_) + "　　（メッセージID：" + setting.ID + "）";
          win.MessageMain = ReplaceCommand(setting.MessageMain, Argument_);
          win.MessageDetail = ReplaceCommand(setting.MessageDetail, Argument_);
          win.IsDetailMessageDisp = this.isDetailMessageDisp;
          win.ID = SubID_ != "" ? setting.ID + "(" + SubID_ + ")" : setting.ID;
          win.IconType = setting.IconType;
          win.Button.Clear();
          List<MessageButton> list = new List<MessageButton>();
          for(int i = 0; i < setting.Button.Count; i++)
          {
            MessageButton button = this.MessageButton(setting.Button[i]);

            if(button != null)
            {
              //	ファイルから呼び出すデータが参照入る事へ対策
              MessageButton btn = new MessageButton();
              btn.ID = button.ID;
              btn.Text = button.Text;
              if(ConfigManager.GetInstance().Setting.IsTooltipShow)
              {
                btn.Tooltip = ReplaceCommand(button.Tooltip, Argument_);
              }
              else
                btn.Tooltip = "";
              list.Add(btn);
            }
          }

          win.Button = list;
          win.AcceptButtonID = setting.AcceptButton;
          win.CancelButtonID = setting.CancelButton;
          win.IsShowTooltip = ConfigManager.GetInstance().Setting.IsTooltipShow;
          win.CheckBoxText = setting.CheckBoxText;
          // Set after CheckBoxText so the window has both the label and the initial state before
          // it is shown.
          win.IsCheck = IsCheck_;
          this.messageCheck = false;

          if(owner_ != null)
            win.ShowDialog(owner_);
          else
            win.ShowDialog();

          this.messageCheck = win.IsCheck;

          return win.Result;
        }
      }
      catch(Exception ex)
      {
        return "";
      }
    } //string MessageShow(string ID_, string[] Argument_, Form owner_)		

    #region MessageShowの拡張メソッド群
    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <returns></returns>
    public string HMessageShow(string ID_)
    {
      // Default form type, no sub ID, no arguments and not top-most.
      return this.HMessageShow(ID_, string.Empty, false, null, MessageFormType.デフォルト);
    } //string HMessageShow(string ID_)

    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <param name="Argument_">メッセージに使用する置き換え文字列</param>
    /// <returns></returns>
    public string HMessageShow(string ID_, string[] Argument_)
    {
      return this.HMessageShow(ID_, string.Empty, false, Argument_, MessageFormType.デフォルト);
    } //string HMessageShow(string ID_, string[] Argument_)

    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <param name="Argument_">メッセージに使用する置き換え文字列</param>
    /// <returns></returns>
    public string HMessageShow(string ID_, string SubID_, bool TopMost_, string[] Argument_, MessageFormType formType_)
    {
      // Builds a NewMessageBase instead and adds form type and top-most options. It has no owner
      // parameter and no checkbox, and MessageCheck is not changed.
      try
      {
        MessageSetting setting = this.MessageSetting(ID_);

        using(NewMessageBase win = new NewMessageBase())
        {
          win.Title = this.ReplaceCommand(setting.Title, Argument_) + "　　" + "（メッセージID：" + setting.ID + "）";
          win.MessageMain = this.ReplaceCommand(setting.MessageMain, Argument_);
          win.MessageDetail = this.ReplaceCommand(setting.MessageDetail, Argument_);
          win.IsDetailMessageDisp = this.isDetailMessageDisp;
          win.ID = SubID_ != "" ? setting.ID + "(" + SubID_ + ")" : setting.ID;
          win.IconType = setting.IconType;
          // The form type is chosen by the caller; the parameterless and argument-only overloads
          // pass MessageFormType.デフォルト.
          win.IsMessageFormType = formType_;
          win.Button.Clear();
          List<MessageButton> list = new List<MessageButton>();
          for(int i = 0; i < setting.Button.Count; i++)
          {
            MessageButton button = this.MessageButton(setting.Button[i]);

            if(button != null)
            {
              //	ファイルから呼び出すデータが参照入る事へ対策
              MessageButton btn = new MessageButton();
              btn.ID = button.ID;
              btn.Text = button.Text;
              if(ConfigManager.GetInstance().Setting.IsTooltipShow)
              {
                btn.Tooltip = ReplaceCommand(button.Tooltip, Argument_);
              }
              else
                btn.Tooltip = "";
              list.Add(btn);
            }
          }

          win.Button = list;
          win.AcceptButtonID = setting.AcceptButton;
          win.CancelButtonID = setting.CancelButton;

          // Top-most is applied only when the caller passes true.
          win.IsTopMost = TopMost_;
          win.IsShowTooltip = ConfigManager.GetInstance().Setting.IsTooltipShow;

          win.ShowDialog();
          return win.Result;
        }
      }
      catch(Exception ex)
      {
        // Same empty-result convention as MessageShow, written with string.Empty.
        return string.Empty;
      }
    } //string HMessageShow(string ID_, string[] Argument_)
    #endregion


    /// <summary>
    ///メッセージ表示 
    /// </summary>
    /// <param name="ID_">メッセージ構成ID</param>
    /// <returns></returns>
    public static void SimpleMessageShow(string Title_, string Message_, string DetailMessage_, string ID_, MessageIconType IconType_)
    {
      // Static, so it needs no MessageManager instance or stored definitions. All exceptions are
      // swallowed and nothing is reported back.
      try
      {
        using(MessageBase win = new MessageBase())
        {
          win.Title = Title_;
          win.MessageMain = Message_;
          win.MessageDetail = DetailMessage_;
          win.ID = ID_;
          win.IconType = IconType_;
          win.Button.Clear();
          List<MessageButton> list = new List<MessageButton>();
          MessageButton button = new MessageButton();
          // Example: ID_ "E9" gives button ID "Button_E9". The same ID serves as both accept and
          // cancel button, so Enter and Esc both pick the single button.
          button.ID = "Button_" + ID_;
          // The ampersand makes O the button's access key in Windows Forms.
          button.Text = "&OK";
          button.Tooltip = "";
          list.Add(button);
          win.Button = list;
          win.AcceptButtonID = button.ID;
          win.CancelButtonID = button.ID;
          win.IsShowTooltip = ConfigManager.GetInstance().Setting.IsTooltipShow;

          win.ShowDialog();
        }
      }
      catch(Exception ex)
      {
      }
    } //string MessageShow(string ID_)

    /// <summary>
    /// メッセージ文字列内の置き換えコマンドを書き換え
    /// </summary>
    /// <param name="SourceString_">書き換え対象文字列</param>
    /// <param name="Argument_">置き換え文字列配列</param>
    /// <returns></returns>
    private string ReplaceCommand(string SourceString_, string[] Argument_)
    {
      // Replaces each <n> token with Argument_[n]. Example: "File <0> not found" with {"a.txt"}
      // becomes "File a.txt not found". Tokens it cannot resolve are left in place.
      try
      {
        // Matches any run between < and > that holds no >, such as <0> or <12>, but also tag-like
        // text such as <b>.
        System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"<[^>]+>");
        // A null SourceString_ makes IsMatch throw; the outer catch then returns null unchanged.
        if(r.IsMatch(SourceString_))
        {
          System.Text.RegularExpressions.MatchCollection mc = r.Matches(SourceString_);
          foreach(System.Text.RegularExpressions.Match m in mc)
          {
            // Strips the angle brackets so "<12>" becomes "12" for parsing.
            string s = System.Text.RegularExpressions.Regex.Replace(m.Value, "<|>", "");
            // A token holding only spaces, such as "< >", is skipped.
            if(s.Trim() != "")
            {
              try
              {
                // Replace changes every occurrence of the token at once, so a repeated <0> is
                // handled on its first match. A non-numeric token, an index past the array end or
                // a null array throws here and is ignored, leaving that token as it was.
                SourceString_ = SourceString_.Replace(m.Value, Argument_[System.Int32.Parse(s)]);
              }
              catch(System.Exception ex)
              {
              }
            }
          }
        }
      }
      catch(System.Exception ex)
      {
      }
      // Returns the input, substituted as far as possible.
      return SourceString_;
    } //string ReplaceCommand(string SourceString_, string[] Argument_)

    #region IContainerコンポーネントで必要


    /// <summary>
    /// Releases the designer container when disposing explicitly, then lets Component do its own
    /// cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード 
    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。 
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
    #endregion

    #endregion                
  }

  /// <summary>
  /// MessageSetting定義を含むコレクションクラス
  /// </summary>
  [Serializable]
  public class MessageSettingCollection: System.Collections.CollectionBase
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MessageSettingCollection() 
    {
    }
    /// <summary>
    /// コレクションのインデックス指定で、値を挿入、取得する
    /// </summary>
    /// <returns>指定されたインデックスの位置にあるMessageSetting定義</returns>
    public MessageSetting this[int index] 
    {
      get 
      { 
        // The cast throws InvalidCastException if the list holds an object of another type.
        return (MessageSetting)List[index]; 
      } 
      set 
      { 
        List[index] = value; 
      }
    }
    /// <summary>
    /// MessageSetting定義にを追加する
    /// </summary>
    /// <param name="value">追加するMessageSetting定義</param>
    /// <returns>追加ができたかどうか</returns>
    public int Add(MessageSetting value) 
    { 
      // IList.Add returns the index of the new item, not a success flag.
      return List.Add(value); 
    }
    /// <summary>
    /// MessageSetting定義の範囲を追加する
    /// </summary>
    /// <param name="items_">範囲を追加するMessageSetting定義</param>
    public void AddRange(MessageSetting[] items_)
    {
      // Going through InnerList skips the OnInsert and OnInsertComplete hooks of CollectionBase
      // that List.Add would run.
      InnerList.AddRange(items_);
    }
  }
  /// <summary>
  /// MessageButton定義を含むコレクションクラス
  /// </summary>
  [Serializable]
  public class MessageButtonCollection: System.Collections.CollectionBase
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MessageButtonCollection() 
    {
    }
    /// <summary>
    /// コレクションのインデックス指定で、値を挿入、取得する
    /// </summary>
    /// <returns>指定されたインデックスの位置にあるMessageButton定義</returns>
    public MessageButton this[int index] 
    {
      get 
      { 
        // The cast throws InvalidCastException if the list holds an object of another type.
        return (MessageButton)List[index]; 
      } 
      set 
      { 
        List[index] = value; 
      }
    }
    /// <summary>
    /// MessageButton定義にを追加する
    /// </summary>
    /// <param name="value">追加するMessageButton定義</param>
    /// <returns>追加ができたかどうか</returns>
    public int Add(MessageButton value) 
    { 
      // Returns the index at which the button definition was added.
      return List.Add(value); 
    }
    /// <summary>
    /// MessageButton定義の範囲を追加する
    /// </summary>
    /// <param name="items_">範囲を追加するMessageButton定義</param>
    public void AddRange(MessageButton[] items_)
    {
      // Like MessageSettingCollection.AddRange, this bypasses the CollectionBase insert hooks by
      // using InnerList.
      InnerList.AddRange(items_);
    }
  }

  /// <summary>
  /// メッセージ定義クラス
  /// メッセージ構成IDに対する、表示する文字列を定義
  /// </summary>
  [DesignTimeVisible(false)]
  public class MessageSetting: System.ComponentModel.Component
  {		
    /// <summary>
    /// メッセージ表示内容テキスト
    /// </summary>
    private string _Title;
    /// <summary>
    /// メッセージ表示内容メインテキスト
    /// </summary>
    private string _MessageMain;
    /// <summary>
    /// メッセージ表示内容詳細テキスト
    /// </summary>
    private string _MessageDetail;
    /// <summary>
    /// 定義ID
    /// </summary>
    private string _ID;
    /// <summary>
    ///メッセージボタン定義IDのリスト 
    /// </summary>
    private List<string> _Button;
    /// <summary>
    /// メッセージに表示するアイコン種類
    /// </summary>
    private MessageIconType _IconType;
    /// <summary>
    /// メッセージでenter押下で動作をきめるボタン定義
    /// </summary>
    private string _AcceptButton;
    /// <summary>
    /// メッセージでesc押下で動作をきめるボタン定義
    /// </summary>
    private string _CancelButton;

    /// <summary>
    /// Design Containner
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// メッセージ表示内容テキスト
    /// </summary>
    public string Title
    {
      get
      {
        return this._Title;
      }
      set
      {
        this._Title = value;
      }
    }

    /// <summary>
    /// メッセージ表示内容メインテキスト
    /// </summary>
    public string MessageMain
    {
      get
      {
        return this._MessageMain;
      }
      set
      {
        this._MessageMain = value;
      }
    }

    /// <summary>
    /// メッセージ表示内容詳細テキスト
    /// </summary>
    public string MessageDetail
    {
      get
      {
        return this._MessageDetail;
      }
      set
      {
        this._MessageDetail = value;
      }
    }

    /// <summary>
    /// 定義ID
    /// </summary>
    public string ID
    {
      get
      {
        return this._ID;
      }
      set
      {
        this._ID = value;
      }
    }
    /// <summary>
    /// Defaults to an empty string, which is passed to the window as the checkbox label.
    /// </summary>
    private string checkBoxText = "";

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MessageSetting()
    {
      // Starts with an empty ID list, so a setting with no buttons makes the dialog builders' loop
      // run zero times.
      this._Button = new List<string>();
    } //MessageSetting()

    /// <summary>
    ///メッセージボタン定義IDのリスト 
    /// </summary>
    public List<string> Button
    {
      // Holds MessageButton IDs, which MessageManager resolves in order when building a dialog.
      get
      {
        return this._Button;
      }
      set
      {
        this._Button = value;
      }
    } //List Button

    /// <summary>
    /// メッセージに表示するアイコン種類
    /// </summary>
    public MessageIconType IconType
    {
      get
      {
        return this._IconType;
      }
      set
      {
        this._IconType = value;
      }
    }

    /// <summary>
    /// メッセージでenter押下で動作をきめるボタン定義
    /// </summary>
    public string AcceptButton
    {
      // Must equal the ID of a MessageButton in the setting's list for Enter to act on a shown
      // button.
      get
      {
        return this._AcceptButton;
      }
      set
      {
        this._AcceptButton = value;
      }
    }

    /// <summary>
    /// メッセージでesc押下で動作をきめるボタン定義
    /// </summary>
    public string CancelButton
    {
      get
      {
        return this._CancelButton;
      }
      set
      {
        this._CancelButton = value;
      }
    }

    /// <summary>
    /// メッセージチェックボックステキスト
    /// </summary>
    public string CheckBoxText
    {
      get
      {
        return this.checkBoxText;
      }
      set
      {
        this.checkBoxText = value;
      }
    }

    /// <summary>
    /// Disposes the container only if one exists, then defers to Component.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード 
    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。 
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
    #endregion


  } //MessageSetting


  /// <summary>
  /// メッセージ定義のボタンの外見、種類定義クラス
  /// </summary>
  [DesignTimeVisible(false)]
  public class MessageButton: System.ComponentModel.Component
  {
    /// <summary>
    /// ボタンのテキスト
    /// </summary>
    private string _Text;
    /// <summary>
    /// ボタン定義ID
    /// </summary>
    private string _ID;
    /// <summary>
    /// ボタンのツールチップ
    /// </summary>
    private string _Tooltip;

    /// <summary>
    /// ボタンのEnable
    /// </summary>
    public bool _Enable;

    /// <summary>
    /// デザイナー
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// ボタンのテキスト
    /// </summary>
    public string Text
    {
      get
      {
        return this._Text;
      }
      set
      {
        this._Text = value;
      }
    } //string Text

    /// <summary>
    /// ボタン定義ID
    /// </summary>
    public string ID
    {
      get
      {
        return this._ID;
      }
      set
      {
        this._ID = value;
      }
    } //string ID

    /// <summary>
    /// ボタンのツールチップ
    /// </summary>
    public string Tooltip
    {
      get
      {
        return this._Tooltip;
      }
      set
      {
        this._Tooltip = value;
      }
    } //string Tooltip

    /// <summary>
    /// ボタンのEnable
    /// </summary>
    public bool Enable
    {
      // Not carried into the copies that MessageShow and HMessageShow pass to the window.
      get
      {
        return this._Enable;
      }
      set
      {
        this._Enable = value;
      }
    } //bool Enable

    /// <summary>
    /// Disposes the container only if one exists, then defers to Component.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード 
    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。 
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }

    #endregion


  } //MessageButton

}
