/*
 * A docked pane that lists schema-check errors, with one tab per report group and a toolbar to
 * re-run the check or close the pane. The host supplies tabs through SetTabPageSetting and errors
 * through SetErrorList. Both calls, like a tab change, end in ShowErrors, which refills the grid
 * from the stored error array filtered by the active tab's key. Each grid row keeps its error in
 * Tag, so a double-click can raise TyohyoOpen with that error's location. Column widths and order
 * persist in an XML file beside the program and must be loaded after SetTabPageSetting, because
 * that method rebuilds the columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinTabControl;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>エラーの帳票を開く (viewidx 0:単票項目、1以上:明細行)</summary>
    public delegate void TyohyoOpenHandler(string id_, string kubun_, string text_, string fieldNo_, int viewidx_);
    /// <summary>エラー一覧の列の値を取得</summary>
    public delegate string SetCellValueHandler(string columnName_, string id_, DataRow row_);

    /// <summary>
    /// エラー一覧ペイン: 帳票グループごとのタブとエラー一覧
    /// </summary>
    public class UCSchemaError : UserControl
    {
        /// <summary>グリッド設定ファイル (プログラムの横)</summary>
        private const string GRIDSETTING = "SchemaErrorGrid.xml";
        /// <summary>訂正箇所の列 (値はSetCellValueで取得)</summary>
        private const string COLUMN_TEISEI = "訂正箇所";

        public event TyohyoOpenHandler TyohyoOpen;
        public event SetCellValueHandler SetCellValue;
        public event EventHandler SchemaErrorDockClose;

        public UltraTabControl tabControlSchema;
        private DataGridView gridError;
        private ToolStrip toolStrip;
        /// <summary>
        /// Starts empty so ShowErrors can run from the constructor before any errors arrive.
        /// SetErrorList replaces the array rather than merging into it.
        /// </summary>
        private SchemaErrorClass[] _errors = new SchemaErrorClass[0];

        public UCSchemaError()
        {
            this.gridError = new DataGridView();
            this.gridError.Dock = DockStyle.Fill;
            this.gridError.ReadOnly = true;
            this.gridError.AllowUserToAddRows = false;
            this.gridError.AllowUserToDeleteRows = false;
            this.gridError.AllowUserToOrderColumns = true;
            this.gridError.RowHeadersVisible = false;
            this.gridError.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridError.CellDoubleClick += new DataGridViewCellEventHandler(this.gridError_CellDoubleClick);

            this.tabControlSchema = new UltraTabControl();
            this.tabControlSchema.Dock = DockStyle.Top;
            this.tabControlSchema.Height = 24;
            this.tabControlSchema.SelectedIndexChanged += new EventHandler(this.tabControlSchema_SelectedIndexChanged);

            this.toolStrip = new ToolStrip();
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.Add("再チェック", null, new EventHandler(this.ReCheck_Click));
            this.toolStrip.Items.Add("閉じる", null, new EventHandler(this.Close_Click));

            // The fill-docked grid is added first because WinForms lays out docked controls
            // starting from the last one added. This lets the toolstrip and tab bar claim their
            // space at the top before the grid fills what is left.
            this.Controls.Add(this.gridError);
            this.Controls.Add(this.tabControlSchema);
            this.Controls.Add(this.toolStrip);
            // With no settings, this leaves no tabs, the default columns and an empty grid.
            this.SetTabPageSetting(new TabPageSetting[0]);
        }

        /// <summary>メッセージ</summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>再チェックに使う一括チェック</summary>
        public SchemaIkkatsuCheck IkkatsuCheck { get; set; }

        /// <summary>
        /// タブ(帳票グループ)を作り直し、一覧の列を既定に戻す
        /// </summary>
        public void SetTabPageSetting(TabPageSetting[] settings_)
        {
            this.tabControlSchema.Tabs.Clear();
            foreach (TabPageSetting setting in settings_)
            {
                this.tabControlSchema.Tabs.Add(setting.Key, setting.DspText);
            }
            // Rebuilding the columns discards any widths or order applied by GridSettingLoad.
            this.gridError.Columns.Clear();
            this.gridError.Columns.Add("帳票", "帳票");
            this.gridError.Columns.Add("項目", "項目");
            this.gridError.Columns.Add("行", "行");
            this.gridError.Columns.Add("エラー内容", "エラー内容");
            this.gridError.Columns.Add(COLUMN_TEISEI, COLUMN_TEISEI);
            this.gridError.Columns["エラー内容"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ShowErrors();
        }

        /// <summary>
        /// エラー一覧を表示 (選択中のタブの区分のもの)
        /// </summary>
        public void SetErrorList(SchemaErrorClass[] errors_)
        {
            _errors = errors_;
            this.ShowErrors();
        }

        private void ShowErrors()
        {
            this.gridError.Rows.Clear();
            // With no active tab, for example when there are no tabs at all, nothing passes the
            // filter and the grid stays empty.
            UltraTab tab = this.tabControlSchema.ActiveTab;
            foreach (SchemaErrorClass error in _errors)
            {
                if (tab != null && error.Kubun == tab.Key)
                {
                    // The 訂正箇所 text comes from the host for each error; without a handler the cell
                    // is blank.
                    string teisei = (SetCellValue != null) ? SetCellValue(COLUMN_TEISEI, error.ID, error.Row) : "";
                    // The row column shows ViewIdx only for detail rows: 3 shows "3", while 0 for
                    // a single-form item shows blank.
                    int index = this.gridError.Rows.Add(error.Text, error.FieldNo, error.ViewIdx > 0 ? error.ViewIdx.ToString() : "", error.Message, teisei);
                    this.gridError.Rows[index].Tag = error;
                }
            }
        }

        /// <summary>
        /// ツールチップの表示切替
        /// </summary>
        public void SetTooltipEnable(bool enable_)
        {
            this.gridError.ShowCellToolTips = enable_;
            this.toolStrip.ShowItemToolTips = enable_;
        }

        /// <summary>
        /// 一覧の列幅・並び順を読込 (ファイルが無い、壊れているときは既定のまま)
        /// </summary>
        public void GridSettingLoad()
        {
            try
            {
                string path = Path.Combine(Application.StartupPath, GRIDSETTING);
                if (!File.Exists(path))
                {
                    return;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                // Columns are matched by name, so entries for unknown columns are ignored. A bad
                // number stops the loop, leaving earlier columns changed and later ones at their
                // defaults, and the exception is swallowed below.
                foreach (XmlElement element in doc.DocumentElement.SelectNodes("Column"))
                {
                    DataGridViewColumn column = this.gridError.Columns[element.GetAttribute("Name")];
                    if (column != null)
                    {
                        column.Width = int.Parse(element.GetAttribute("Width"));
                        column.DisplayIndex = int.Parse(element.GetAttribute("DisplayIndex"));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 一覧の列幅・並び順を保存
        /// </summary>
        public void GridSettingSave()
        {
            // Writes one Column element per grid column, with the same Name, Width and
            // DisplayIndex attributes that GridSettingLoad reads back.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("SchemaErrorGrid"));
            foreach (DataGridViewColumn column in this.gridError.Columns)
            {
                XmlElement element = doc.CreateElement("Column");
                element.SetAttribute("Name", column.Name);
                element.SetAttribute("Width", column.Width.ToString());
                element.SetAttribute("DisplayIndex", column.DisplayIndex.ToString());
                doc.DocumentElement.AppendChild(element);
            }
            doc.Save(Path.Combine(Application.StartupPath, GRIDSETTING));
        }

        /// <summary>
        /// 一覧の設定を既定に戻す (保存した設定を削除)
        /// </summary>
        public static void SettingReset()
        {
            // Only the file is removed, and a missing file is not an error for File.Delete.
            // Columns already shown keep their layout until SetTabPageSetting rebuilds them.
            File.Delete(Path.Combine(Application.StartupPath, GRIDSETTING));
        }

        private void tabControlSchema_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowErrors();
        }

        private void gridError_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so it is skipped.
            if (e.RowIndex >= 0 && TyohyoOpen != null)
            {
                SchemaErrorClass error = (SchemaErrorClass)this.gridError.Rows[e.RowIndex].Tag;
                TyohyoOpen(error.ID, error.Kubun, error.Text, error.FieldNo, error.ViewIdx);
            }
        }

        private void ReCheck_Click(object sender, EventArgs e)
        {
            if (IkkatsuCheck != null)
            {
                // The fresh result replaces the stored list and is filtered by the current tab.
                this.SetErrorList(IkkatsuCheck.Execute(""));
            }
        }

        private void Close_Click(object sender, EventArgs e)
        {
            // The pane does not hide itself; closing is left to the handler.
            if (SchemaErrorDockClose != null)
            {
                SchemaErrorDockClose(this, e);
            }
        }
    }
}
