//******************************************************************************
//
//	スタート画面（新規作成・最近開いたデータを開く・キャンセル）
//
//******************************************************************************
using System;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 起動時のスタート画面。FileName は "New"（新規作成）、開くファイル、または ""（キャンセル）
    /// </summary>
    public class FormOpening : FormBase
    {
        /// <summary>新規作成を選んだときの FileName</summary>
        public const string NEW = "New";

        /// <summary>メッセージ：ファイルが見つからない（&lt;0&gt; = ファイル）</summary>
        public const string MESSAGEID_NOTFOUND = "M145";

        /// <summary>
        /// Lists recently opened files, not a folder.
        /// </summary>
        private readonly UserControlDataList dataList = new UserControlDataList();
        private readonly Button buttonNew = new Button();
        private readonly Button buttonOpen = new Button();

        public FormOpening()
        {
            Name = "FormOpening";
            Text = "スタート";
            Size = new System.Drawing.Size(560, 380);
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Stays "" unless New or Open succeeds, so Cancel or closing the window leaves "".
            FileName = "";

            Label label = new Label { Text = "最近開いたデータ", Dock = DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.BottomLeft };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            buttonOpen.Text = "開く(&O)";
            // The Open button and a file chosen in the list both go through OpenSelected, so they
            // check and reject the same way.
            buttonOpen.Click += (s, e) => OpenSelected();
            buttonNew.Text = "新規作成(&N)";
            buttonNew.Click += (s, e) =>
            {
                // Returns the NEW marker instead of a path; the caller must compare FileName with
                // NEW before treating it as a file.
                FileName = NEW;
                DialogResult = DialogResult.OK;
            };
            panel.Controls.AddRange(new Control[] { buttonCancel, buttonOpen, buttonNew });
            dataList.Dock = DockStyle.Fill;
            dataList.FileSelected += path => OpenSelected();
            Controls.Add(dataList);
            Controls.Add(label);
            Controls.Add(panel);
            CancelButton = buttonCancel;
            // Sets up the same columns as FormOpen, without a check column. As rows are added, the
            // status is read from each file.
            FormOpen.DataColumnInitialize(dataList, false);
        }

        /// <summary>データ管理（一覧が使います）</summary>
        public DataManager DataManager
        {
            // Write-only. MessageMan below reads the manager back from the list.
            set { dataList.DataManager = value; }
        }

        /// <summary>メッセージはデータ管理のメッセージマネージャで表示します</summary>
        private MessageManager MessageMan
        {
            get { return dataList.DataManager == null ? null : dataList.DataManager.MessageMan; }
        }

        /// <summary>"New"、開くファイル、または ""</summary>
        public string FileName { get; private set; }

        /// <summary>最近開いたデータの一覧</summary>
        public UserControlDataList DataList
        {
            get { return dataList; }
        }

        /// <summary>新規作成ボタン</summary>
        public Button NewButton
        {
            get { return buttonNew; }
        }

        /// <summary>開くボタン</summary>
        public Button OpenButton
        {
            get { return buttonOpen; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Rows come from the OpenFileLog in the configuration, loaded at each load.
            dataList.SetFileList(ConfigManager.GetInstance().Setting.OpenFileLog);
        }

        private void OpenSelected()
        {
            string path = dataList.SelectedFilePath;
            // The message is chosen in order: an empty selection gives the no-selection message, a
            // path not on disk gives the not-found message, and otherwise none is shown.
            string id = path == "" ? FormOpen.MESSAGEID_NOSELECT : !File.Exists(path) ? MESSAGEID_NOTFOUND : null;
            if (id != null)
            {
                // The form title is the argument when nothing is selected, and the missing path
                // otherwise. With no message manager, the form just stays open silently.
                if (MessageMan != null)
                {
                    MessageMan.MessageShow(id, new string[] { path == "" ? Text : path }, this);
                }
                return;
            }
            // The form closes with OK only for a path that existed when checked.
            FileName = path;
            DialogResult = DialogResult.OK;
        }
    }
}
