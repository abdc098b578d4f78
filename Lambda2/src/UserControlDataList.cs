//******************************************************************************
//
//	データファイルの一覧（最近開いたデータ・データを開く画面で共用）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データファイルの一覧
    /// </summary>
    public class UserControlDataList : UserControl
    {
        /// <summary>表示する列の設定ファイル（列の設定画面）</summary>
        public const string COLUMNSETTING_FILENAME = "DataListColumnSetting.xml";

        /// <summary>列の幅・順序の設定ファイル</summary>
        public const string GRIDSETTING_FILENAME = "DataListGridSetting.xml";

        /// <summary>ファイルのフルパスの列（常に非表示で持つ）</summary>
        public const string COLUMN_FILEPATH = "FilePath";

        /// <summary>ファイル名の列</summary>
        public const string COLUMN_FILENAME = "FileName";

        /// <summary>更新日時の列</summary>
        public const string COLUMN_UPDATEDATE = "UpdateDate";

        private readonly DataGridView grid = new DataGridView();

        /// <summary>
        /// This table is the grid's data source. Every column is created as a string column. The
        /// file path column always exists, and other columns exist only after AddColumn has added
        /// them.
        /// </summary>
        private readonly DataTable table = new DataTable();

        /// <summary>
        /// 一覧の行がダブルクリックされたとき（選択されたファイルのパス）
        /// </summary>
        public event Action<string> FileSelected;

        public UserControlDataList()
        {
            // The path column is added to the table but never to the grid, so SelectedFilePath can
            // read it without it being displayed.
            table.Columns.Add(COLUMN_FILEPATH);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With automatic column generation off, only columns added through AddColumn appear in
            // the grid, even though the table holds more.
            grid.AutoGenerateColumns = false;
            grid.DataSource = table;
            grid.CellDoubleClick += (s, e) =>
            {
                // A double-click on the header row reports RowIndex -1 and is ignored. Otherwise
                // the current row's path is raised, or "" if no row is current.
                if (e.RowIndex >= 0 && FileSelected != null)
                {
                    FileSelected(SelectedFilePath);
                }
            };
            Controls.Add(grid);
        }

        /// <summary>
        /// データ管理クラス（起動フォルダ情報）
        /// </summary>
        public DataManager DataManager { get; set; }

        /// <summary>一覧の表</summary>
        public DataGridView Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// 列を追加します（キーは表の列名）。
        /// </summary>
        public void AddColumn(string key_, string caption_, int width_)
        {
            // Calling this again with an existing key reuses the table column and only adds
            // another grid column.
            if (!table.Columns.Contains(key_))
            {
                table.Columns.Add(key_);
            }
            grid.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = key_,
                DataPropertyName = key_,
                HeaderText = caption_,
                Width = width_,
            });
        }

        /// <summary>
        /// ファイルの一覧を表示します。
        /// </summary>
        public void SetFileList(IEnumerable<string> paths_)
        {
            // The list is rebuilt from scratch on each call, so an empty sequence leaves an empty
            // grid.
            table.Rows.Clear();
            foreach (string path in paths_)
            {
                DataRow row = table.NewRow();
                row[COLUMN_FILEPATH] = path;
                // The name and date are filled only when the caller has added those columns, so
                // the same control serves lists with different column sets.
                if (table.Columns.Contains(COLUMN_FILENAME))
                {
                    row[COLUMN_FILENAME] = Path.GetFileNameWithoutExtension(path);
                }
                // A path that no longer exists still gets a row, but its date cell is left empty.
                if (table.Columns.Contains(COLUMN_UPDATEDATE) && File.Exists(path))
                {
                    // The time is stored as preformatted text, so sorting on this column is
                    // textual. That text order still matches time order because the format is
                    // fixed-width and puts the year first.
                    row[COLUMN_UPDATEDATE] = File.GetLastWriteTime(path).ToString("yyyy/MM/dd HH:mm");
                }
                table.Rows.Add(row);
            }
        }

        /// <summary>選択行のファイル（無ければ ""）</summary>
        public string SelectedFilePath
        {
            get
            {
                // CurrentRow is null when the grid is empty. The bound item is a DataRowView
                // because the grid is bound to a DataTable.
                DataRowView view = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as DataRowView;
                return view == null ? "" : view[COLUMN_FILEPATH].ToString();
            }
        }

        private static string SettingPath(string fileName_)
        {
            // Both settings files sit beside the executable, so every user of that installation
            // shares them.
            return Path.Combine(Application.StartupPath, fileName_);
        }

        /// <summary>
        /// 列の設定（表示する列・幅・順序）を保存ファイルから反映します。
        /// </summary>
        public void LoadGridSetting()
        {
            // Two files are read. The column settings file supplies only visibility, and the grid
            // settings file supplies width and position.
            ColumnSettingForSave columns = new ColumnSettingForSave { FileName = SettingPath(COLUMNSETTING_FILENAME) };
            columns.Load(ref columns);
            ColumnSettingForSave layout = new ColumnSettingForSave { FileName = SettingPath(GRIDSETTING_FILENAME) };
            layout.Load(ref layout);
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // When Find gives null, the column keeps its current visibility.
                ColumnSettingForSaveItem item = columns.Find(column.Name);
                if (item != null)
                {
                    column.Visible = item.Visible;
                }
                item = layout.Find(column.Name);
                // A stored width of zero or less counts as no entry, and the position is applied
                // only together with a valid width.
                if (item != null && item.Width > 0)
                {
                    column.Width = item.Width;
                    // The stored position is clamped to the last index, so a file saved with more
                    // columns cannot set an out-of-range DisplayIndex. For example, position 7
                    // with five columns becomes 4.
                    column.DisplayIndex = Math.Min(item.Position, grid.Columns.Count - 1);
                }
            }
        }

        /// <summary>
        /// 列の幅・順序を保存します。
        /// </summary>
        public void SaveGridSetting()
        {
            // Entries are built from the grid's current columns, one per column, and record
            // visibility along with width and display order.
            ColumnSettingForSave layout = new ColumnSettingForSave { FileName = SettingPath(GRIDSETTING_FILENAME) };
            foreach (DataGridViewColumn column in grid.Columns)
            {
                layout.Items.Add(new ColumnSettingForSaveItem { Key = column.Name, Width = column.Width, Position = column.DisplayIndex, Visible = column.Visible });
            }
            layout.Save<ColumnSettingForSave>();
        }

        /// <summary>
        /// 閉じるときに列の幅・順序を保存します。
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Nothing is saved for a grid with no columns, so a control that was never set up
            // leaves the stored layout untouched.
            if (grid.Columns.Count > 0)
            {
                // Any failure while writing is swallowed, so an unwritable settings file does not
                // interrupt destroying the handle.
                try
                {
                    SaveGridSetting();
                }
                catch (Exception)
                {
                }
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// 保存された列の幅・順序の設定で、列のキーを置き換えます（旧版の列名の移行）。
        /// </summary>
        public static void GridSettingFileFix(string oldKey_, string newKey_)
        {
            ColumnSettingForSave layout = new ColumnSettingForSave { FileName = SettingPath(GRIDSETTING_FILENAME) };
            // Without an existing grid settings file there is nothing to migrate, and no file is
            // created.
            if (!File.Exists(layout.FileName))
            {
                return;
            }
            layout.Load(ref layout);
            // Every entry with the old key is renamed, and the file is rewritten even when no
            // entry matched.
            foreach (ColumnSettingForSaveItem item in layout.Items)
            {
                if (item.Key == oldKey_)
                {
                    item.Key = newKey_;
                }
            }
            layout.Save<ColumnSettingForSave>();
        }
    }
}
