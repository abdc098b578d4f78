//******************************************************************************
//
//	データを開く（データのフォルダの一覧からファイルを選ぶ画面。削除・ステータス変更・検索・繰越の画面の基本）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データのフォルダの一覧からデータファイルを選ぶ画面。CheckUse のときは選択列で複数を選びます。
    /// </summary>
    public class FormOpen : FormBase
    {
        /// <summary>メッセージ：データが選択されていない</summary>
        public const string MESSAGEID_NOSELECT = "M140";

        /// <summary>選択列（CheckUse のとき）</summary>
        public const string COLUMN_CHECK = "Check";

        /// <summary>ステータスの列（X_STATUS）</summary>
        public const string COLUMN_STATUS = "Status";

        /// <summary>
        /// The list of data files, shown as a grid; DataColumnInitialize casts its Grid.DataSource
        /// to a DataTable, so that source must be a DataTable.
        /// </summary>
        private readonly UserControlDataList dataList = new UserControlDataList();
        private readonly TextBox textFolder = new TextBox();
        private readonly Button buttonFolder = new Button();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();
        private readonly Button buttonProperty = new Button();
        private readonly Button buttonPrint = new Button();

        /// <summary>下のボタンの並び（継承先が入力欄を加えます）</summary>
        protected readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel();

        /// <summary>
        /// Builds the layout in code. The list is added before the two panels. WinForms docks the
        /// later-added panels first, so the folder panel takes the top edge, the button panel takes
        /// the bottom edge, and the Fill list gets the space between them.
        /// </summary>
        public FormOpen()
        {
            Name = GetType().Name;
            Text = "データを開く";
            Size = new System.Drawing.Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // The result properties start as empty values rather than null. buttonOK_Click
            // compares them with "" and Count, and a caller reading them after Cancel gets empty
            // values.
            FileName = "";
            FileNames = new List<string>();
            Results = new List<string>();

            Panel panelFolder = new Panel { Dock = DockStyle.Top, Height = 32, Width = ClientSize.Width };
            Label labelFolder = new Label { Text = "フォルダ", Location = new System.Drawing.Point(8, 8), AutoSize = true };
            textFolder.Location = new System.Drawing.Point(72, 5);
            textFolder.Width = 440;
            textFolder.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            // Enter applies the typed folder at once, which reloads the list through the Folder
            // setter.
            textFolder.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Folder = textFolder.Text; };
            // On leaving the box, the list is reloaded only when the text differs from the stored
            // folder. Moving focus away without editing does not re-read the folder.
            textFolder.Leave += (s, e) => { if (textFolder.Text != folder) Folder = textFolder.Text; };
            buttonFolder.Text = "参照...";
            buttonFolder.Location = new System.Drawing.Point(520, 3);
            buttonFolder.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            buttonFolder.Click += buttonFolder_Click;
            panelFolder.Controls.AddRange(new Control[] { labelFolder, textFolder, buttonFolder });

            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 36;
            // Right-to-left flow puts the first control added (Cancel) at the right edge. Controls
            // that inheritors add later land to the left of Print.
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonOK.Text = "開く(&O)";
            buttonOK.Click += buttonOK_Click;
            buttonProperty.Text = "プロパティ";
            buttonProperty.Click += buttonProperty_Click;
            buttonPrint.Text = "印刷";
            // The grid is copied into a DataSet and passed to the caller's ListPrint. OnLoad shows
            // this button only when ListPrint is set.
            buttonPrint.Click += (s, e) => ListPrint(Utility.GridToDataSet(dataList.Grid));
            panelButtons.Controls.AddRange(new Control[] { buttonCancel, buttonOK, buttonProperty, buttonPrint });

            dataList.Dock = DockStyle.Fill;
            // In single-select mode, a file chosen in the list acts like pressing Open. In
            // CheckUse mode it is ignored, so choosing a row does not close the form.
            dataList.FileSelected += path => { if (!CheckUse) buttonOK.PerformClick(); };
            Controls.Add(dataList);
            Controls.Add(panelFolder);
            Controls.Add(panelButtons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// 一覧の列を設定します（ファイル名・ステータス・更新日時。checkUse_ のときは先頭に選択列）。
        /// ステータスは行が加わったときにファイルから読みます。
        /// </summary>
        public static void DataColumnInitialize(UserControlDataList list_, bool checkUse_)
        {
            // Precondition: the grid's DataSource is a DataTable; any other source fails on this
            // cast.
            DataGridView grid = list_.Grid;
            DataTable table = (DataTable)grid.DataSource;
            // The check column is added only once. Its bool DataColumn defaults to false, so new
            // rows start unchecked, and Insert(0) makes it the first grid column.
            if (checkUse_ && !grid.Columns.Contains(COLUMN_CHECK))
            {
                table.Columns.Add(COLUMN_CHECK, typeof(bool)).DefaultValue = false;
                grid.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = COLUMN_CHECK, DataPropertyName = COLUMN_CHECK, HeaderText = "選択", Width = 40 });
            }
            // The file-name column marks that the columns were already set up. A second call adds
            // neither duplicate columns nor a second RowChanged handler.
            if (!grid.Columns.Contains(UserControlDataList.COLUMN_FILENAME))
            {
                list_.AddColumn(UserControlDataList.COLUMN_FILENAME, "ファイル名", 220);
                list_.AddColumn(COLUMN_STATUS, "ステータス", 80);
                list_.AddColumn(UserControlDataList.COLUMN_UPDATEDATE, "更新日時", 130);
                // Each row added to the table opens its file to read X_STATUS, and the status name
                // is written into the row. Writing a field of an existing row raises RowChanged
                // with Change, not Add, so the Add check keeps this handler from re-entering.
                table.RowChanged += (s, e) =>
                {
                    if (e.Action == DataRowAction.Add)
                    {
                        e.Row[COLUMN_STATUS] = FormStatusEdit.GetStatusName(DataFileUtility.GetFieldValue(e.Row[UserControlDataList.COLUMN_FILEPATH].ToString(), "X_STATUS"));
                    }
                };
            }
            // 選択列だけを編集できるようにします
            grid.ReadOnly = !grid.Columns.Contains(COLUMN_CHECK);
            // Only the check column stays editable. With no check column, the grid itself is
            // read-only.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.ReadOnly = column.Name != COLUMN_CHECK;
            }
        }

        /// <summary>
        /// 選択列で選ばれたファイル
        /// </summary>
        public static List<string> GetCheckedFiles(UserControlDataList list_)
        {
            // EndEdit commits a checkbox still being edited, so the last click counts before the
            // rows are read.
            List<string> files = new List<string>();
            list_.Grid.EndEdit();
            foreach (DataRow row in ((DataTable)list_.Grid.DataSource).Rows)
            {
                // A row counts only if the table has the check column and the value is a bool
                // true. DBNull and false are skipped, and with no check column the result is
                // empty.
                if (row.Table.Columns.Contains(COLUMN_CHECK) && row[COLUMN_CHECK] is bool && (bool)row[COLUMN_CHECK])
                {
                    files.Add(row[UserControlDataList.COLUMN_FILEPATH].ToString());
                }
            }
            return files;
        }

        /// <summary>データの一覧</summary>
        public UserControlDataList DataList
        {
            get { return dataList; }
        }

        /// <summary>メッセージの表示に使うメッセージマネージャ（無ければ DataManager のもの）</summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>開いているデータ（一括処理はこの設定で行い、このファイルは使用中として扱います）</summary>
        public DataManager DataManager { get; set; }

        /// <summary>プロパティボタンで使うファイルのプロパティ画面</summary>
        public DialogPropertyEdit PropertyEdit { get; set; }

        /// <summary>一覧の印刷（設定したときだけ印刷ボタンを出します）</summary>
        public Action<DataSet> ListPrint { get; set; }

        /// <summary>選択列で複数のファイルを選ぶ</summary>
        public bool CheckUse { get; set; }

        /// <summary>実行ボタン</summary>
        public Button OKButton
        {
            get { return buttonOK; }
        }

        /// <summary>選ばれたファイル（CheckUse でないとき）</summary>
        public string FileName { get; private set; }

        /// <summary>選ばれたファイル（CheckUse のとき）</summary>
        public List<string> FileNames { get; private set; }

        /// <summary>一括処理のファイルごとの結果（"ファイル名：結果"）</summary>
        public List<string> Results { get; protected set; }

        /// <summary>
        /// Null until Folder is set; the getter then falls back to DataFileUtility.DataFolder.
        /// </summary>
        private string folder;

        /// <summary>一覧を表示するフォルダ（設定すると一覧を読み直します）</summary>
        public string Folder
        {
            get { return folder ?? DataFileUtility.DataFolder; }
            // The setter always reloads, even when the value is unchanged. OnLoad relies on this.
            set
            {
                folder = value;
                textFolder.Text = value;
                RefreshList();
            }
        }

        /// <summary>フォルダのデータファイルを一覧に表示し直します</summary>
        public virtual void RefreshList()
        {
            // Virtual so that FormSearch can filter the list; FormOpen shows every data file in
            // the folder.
            dataList.SetFileList(DataFileUtility.GetDataFiles(Folder));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // CheckUse is read here, so it must be set before the form loads. Columns that a
            // caller already set up are kept.
            if (!dataList.Grid.Columns.Contains(UserControlDataList.COLUMN_FILENAME))
            {
                DataColumnInitialize(dataList, CheckUse);
            }
            // Both buttons depend on properties the caller must set before showing the form.
            buttonProperty.Visible = PropertyEdit != null;
            buttonPrint.Visible = ListPrint != null;
            // Assigning the resolved folder (the field, or DataFileUtility.DataFolder if none) to
            // itself runs the setter. That fills the text box, stores the field and loads the
            // list.
            Folder = Folder;
        }

        /// <summary>メッセージを表示します（メッセージマネージャが無ければ表示しません）</summary>
        protected string ShowMessage(string id_, params string[] args_)
        {
            // MessageMan comes first, then the DataManager's manager. With neither, nothing is
            // shown and "" is returned.
            MessageManager messageMan = MessageMan ?? (DataManager == null ? null : DataManager.MessageMan);
            return messageMan == null ? "" : messageMan.MessageShow(id_, args_, this);
        }

        /// <summary>
        /// 選ばれたファイルに対する処理（継承先）。false で画面を閉じません。
        /// </summary>
        protected virtual bool Execute()
        {
            // The base form does no work on the files and always lets the form close.
            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only one of the two results is filled, depending on the mode. For example, with
            // CheckUse off and no row selected, FileName is "" and FileNames is empty, so the
            // message below is shown.
            FileName = CheckUse ? "" : dataList.SelectedFilePath;
            FileNames = CheckUse ? GetCheckedFiles(dataList) : new List<string>();
            if (FileName == "" && FileNames.Count == 0)
            {
                ShowMessage(MESSAGEID_NOSELECT, Text);
                return;
            }
            // When an inheritor returns false, the form stays open with the selection kept.
            if (!Execute())
            {
                return;
            }
            // The folder is remembered only on success, so the next form starts its list in this
            // folder.
            DataFileUtility.DataFolder = Folder;
            DialogResult = DialogResult.OK;
        }

        private void buttonFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The browser opens at the folder now shown.
                dialog.SelectedPath = Folder;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Folder = dialog.SelectedPath;
                }
            }
        }

        private void buttonProperty_Click(object sender, EventArgs e)
        {
            string path = dataList.SelectedFilePath;
            // Properties act on the highlighted row even in CheckUse mode; checked rows are not
            // used.
            if (path == "")
            {
                ShowMessage(MESSAGEID_NOSELECT, Text);
                return;
            }
            // PropertyEdit is non-null here, because OnLoad hides this button when it is null.
            PropertyEdit.FilePath = path;
            PropertyEdit.MessageMan = MessageMan ?? (DataManager == null ? null : DataManager.MessageMan);
            if (PropertyEdit.ShowDialog(this) == DialogResult.OK)
            {
                // The list is reloaded after OK so that the rows reflect what the property form
                // changed.
                RefreshList();
            }
        }
    }
}
