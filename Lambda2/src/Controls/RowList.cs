/*
 * Draws and edits a detail grid bound to an array of DataRow objects, in three bands: a header, a
 * scrolling block of record rows that each repeat the MeisaiCells layout, and a footer.
 * RowListMeisai holds the row array and repaints the owning grid whenever the array is replaced.
 * RowHeight, VisibleRows and topRecord turn a record index into a pixel rectangle, which is used
 * both by painting and by the RowBase overrides. RowEdit reorders, inserts, removes, copies or
 * pastes rows by rewriting their VIEWIDX values while DataManager events are switched off, then
 * forces one calculation and a redraw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// RowList の明細部（表示する明細表の行、VIEWIDX 順）
    /// </summary>
    public class RowListMeisai
    {
        private readonly RowList owner;
        /// <summary>
        /// Never null, because the setter replaces null with an empty array, so RecordCount and
        /// RecordRow can index it without checks.
        /// </summary>
        private DataRow[] dataRows = new DataRow[0];

        internal RowListMeisai(RowList owner_)
        {
            owner = owner_;
        }

        public DataRow[] DataRows
        {
            get { return dataRows; }
            set
            {
                dataRows = value ?? new DataRow[0];
                // Only assigning a new array repaints the grid; changing rows inside the existing
                // array does not pass through here.
                owner.Invalidate();
            }
        }
    }

    /// <summary>
    /// 明細（FORMIDn 表）の入力グリッド。見出し・明細行・合計の３帯で、明細行は MeisaiCells を行ごとに繰り返します
    /// </summary>
    public class RowList : RowBase
    {
        /// <summary>
        /// Index of the first record drawn below the header; painting, CellBounds, EnsureVisible
        /// and wheel scrolling all count rows from it.
        /// </summary>
        private int topRecord;
        /// <summary>
        /// Static, so a row copied in one grid can be pasted into any grid whose table has the same
        /// name; the values are stored in column order, without VIEWIDX.
        /// </summary>
        private static readonly Dictionary<string, object[]> copiedRows = new Dictionary<string, object[]>();

        public RowList()
        {
            meisai = new RowListMeisai(this);
            HeaderFixedCells = new List<FixedCell>();
            MeisaiCells = new List<Cell>();
            MeisaiFixedCells = new List<FixedCell>();
            FooterCells = new List<Cell>();
            FooterFixedCells = new List<FixedCell>();
            AlternatingRowColor = Color.White;
            DesignRowCount = 1;
        }

        /// <summary>明細部</summary>
        public readonly RowListMeisai meisai;

        public DataRow[] DataRows
        {
            get { return meisai.DataRows; }
            set { meisai.DataRows = value; }
        }

        public List<FixedCell> HeaderFixedCells { get; private set; }
        public List<Cell> MeisaiCells { get; private set; }
        public List<FixedCell> MeisaiFixedCells { get; private set; }
        public List<Cell> FooterCells { get; private set; }
        public List<FixedCell> FooterFixedCells { get; private set; }
        /// <summary>初期表示の明細行数（CreateInitDBRows で作る行数）</summary>
        public int DesignRowCount { get; set; }
        public int HeaderHeight { get; set; }
        public int HeaderWidth { get; set; }
        public int FooterHeight { get; set; }
        public int FooterWidth { get; set; }
        public MeisaiType GridType { get; set; }
        public Color AlternatingRowColor { get; set; }
        public int ColumnCursorHeight { get; set; }
        public int RowCursorWidth { get; set; }
        public bool ShowColumnCursor { get; set; }
        public bool ShowRowCursor { get; set; }

        /// <summary>選択中の明細行（0 から）</summary>
        public int CurrentRowNum
        {
            // ActiveRecord may be negative; the getter reads any negative value as row 0, so -1
            // reads as 0, while the setter passes values through unchanged.
            get { return Math.Max(0, ActiveRecord); }
            set { ActiveRecord = value; }
        }

        /// <summary>明細の表名（明細セルの項目番号 FORMID_D_n_Cx から FORMIDn）</summary>
        public string TableName
        {
            get
            {
                // Uses the first detail cell found in MeisaiCells and returns null when no cell is
                // a detail field.
                Cell c = MeisaiCells.FirstOrDefault(x => IsDetail(x.FNo));
                return c == null ? null : DetailTableColumn(c.FNo)[0];
            }
        }

        private int RowHeight
        {
            get
            {
                // The row height is the lowest bottom edge among all per-row cells, so cells
                // ending at 18 and 24 give 24. With no cells the height is 20, and it is kept at
                // least 1 so later divisions by it never hit zero.
                int h = MeisaiCells.Select(c => c.Bounds.Bottom).Concat(MeisaiFixedCells.Select(f => f.Bounds.Bottom)).DefaultIfEmpty(20).Max();
                return Math.Max(1, h);
            }
        }

        private int VisibleRows
        {
            // Counts whole rows between the header and footer bands, at least one; Height 200,
            // HeaderHeight 30, FooterHeight 20 and RowHeight 25 give 150 / 25 = 6.
            get { return Math.Max(1, (Height - HeaderHeight - FooterHeight) / RowHeight); }
        }

        internal override List<Cell> InputCells { get { return MeisaiCells; } }
        internal override IEnumerable<Cell> AllCells { get { return MeisaiCells.Concat(FooterCells); } }
        internal override int RecordCount { get { return DataRows.Length; } }

        internal override DataRow RecordRow(int record_)
        {
            // Out-of-range indexes, including -1, return null instead of throwing; RowEdit relies
            // on this to stop at the first and last rows.
            return record_ >= 0 && record_ < DataRows.Length ? DataRows[record_] : null;
        }

        internal override Rectangle CellBounds(Cell cell_, int record_)
        {
            Rectangle r = cell_.Bounds;
            // Footer cells are positioned relative to the bottom band and ignore record_.
            if (FooterCells.Contains(cell_))
            {
                r.Offset(0, Height - FooterHeight);
                return r;
            }
            // Records scrolled out of view, or beyond the end of the data, get an empty rectangle.
            if (record_ < topRecord || record_ >= topRecord + VisibleRows || record_ >= RecordCount) return Rectangle.Empty;
            // With topRecord 3, record 5, HeaderHeight 30 and RowHeight 25, the cell is moved 30 +
            // 2 × 25 = 80 pixels down.
            r.Offset(0, HeaderHeight + (record_ - topRecord) * RowHeight);
            return r;
        }

        internal override void EnsureVisible(int record_)
        {
            // Scrolls only as far as needed; with topRecord 0 and 6 visible rows, record 8 sets
            // topRecord to 3, so rows 3 to 8 are shown.
            if (record_ < topRecord) topRecord = Math.Max(0, record_);
            else if (record_ >= topRecord + VisibleRows) topRecord = record_ - VisibleRows + 1;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A positive Delta (wheel up) moves one record toward the start. The upper limit
            // RecordCount - VisibleRows is negative when every row fits, and the outer Math.Max
            // then keeps topRecord at 0.
            topRecord = Math.Max(0, Math.Min(RecordCount - VisibleRows, topRecord - Math.Sign(e.Delta)));
            // An editor open on a detail cell is hidden because its row has just moved under it;
            // an editor on a footer cell stays open.
            if (Editor != null && ActiveCell != null && IsDetail(ActiveCell.FNo)) HideEditor();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // 見出しと合計の帯は明るい地に描き（BackColor は明細の地）、見出しの無い列には項目番号（FORMID_ の後）を見出しにします
            g.FillRectangle(SystemBrushes.Control, 0, 0, Width, HeaderHeight);
            g.FillRectangle(SystemBrushes.Control, 0, Height - FooterHeight, Width, FooterHeight);
            // Captions are generated only for detail cells with a non-empty FNo whose horizontal
            // span overlaps no header fixed cell. The caption is the text after the first
            // underscore, so "F1_D_1_C3" gives "D_1_C3"; an FNo without an underscore is shown
            // whole, because IndexOf returns -1.
            PaintFixed(g, HeaderFixedCells.Concat(MeisaiCells.Where(c => c.FNo != "" && !HeaderFixedCells.Any(f => f.Bounds.Left < c.Bounds.Right && c.Bounds.Left < f.Bounds.Right))
                .Select(c => new FixedCell { Bounds = new Rectangle(c.Bounds.X, 0, c.Bounds.Width, HeaderHeight), IsBox = true, Alignment = ContentAlignment.MiddleCenter, Text = c.FNo.Substring(c.FNo.IndexOf('_') + 1) })), 0);
            // Only the visible window of records is painted: from topRecord up to VisibleRows
            // rows, or up to the last record if that comes first.
            for (int rec = topRecord; rec < Math.Min(RecordCount, topRecord + VisibleRows); rec++)
            {
                int y = HeaderHeight + (rec - topRecord) * RowHeight;
                // Odd records (the second, fourth and so on) are shaded with AlternatingRowColor;
                // even records keep BackColor.
                if (rec % 2 == 1)
                {
                    using (SolidBrush b = new SolidBrush(AlternatingRowColor)) g.FillRectangle(b, 0, y, Width, RowHeight);
                }
                PaintFixed(g, MeisaiFixedCells, y);
                foreach (Cell c in MeisaiCells) PaintCell(g, c, rec);
            }
            PaintFixed(g, FooterFixedCells, Height - FooterHeight);
            // Footer cells are painted against record 0.
            foreach (Cell c in FooterCells) PaintCell(g, c, 0);
        }

        /// <summary>
        /// 選択中の明細行の編集。FormMain の行編集と同じ意味で、Delete は上の行と、Insert は下の行と入れ替え、
        /// Clear はこの位置に空行を挿入、InsertBegin はこの行を削除（後ろの行を詰める）、Copy・Paste は行の値の複写です
        /// </summary>
        internal void RowEdit(DBEditType type_)
        {
            // Does nothing when no valid row is selected.
            DataRow row = RecordRow(ActiveRecord);
            if (row == null) return;
            // rec starts at the current row; EditRows moves it so that the cursor follows a
            // swapped row.
            int rec = ActiveRecord;
            bool invoke = DataManager.InvokeEvent;
            // Events are suspended so that each VIEWIDX write does not start its own
            // recalculation. The previous setting is restored in finally, even if EditRows throws.
            DataManager.InvokeEvent = false;
            try
            {
                // A false result (no neighbour to swap with, a copy, or a paste with nothing
                // copied) skips the Modified flag, the recalculation and the redraw.
                if (!EditRows(type_, row, ref rec)) return;
            }
            finally
            {
                DataManager.InvokeEvent = invoke;
            }
            DataManager.Modified = true;
            // One calculation runs for the whole edit. It receives the first six characters of the
            // table name, so the name must have at least six characters.
            DataManager.ForcedInvokeCalculate(row.Table.TableName.Substring(0, 6));
            if (MDI != null)
            {
                MDI.ReDraw();
                // Re-activates the same cell on rec, which after Delete or Insert is the row the
                // edited row moved to.
                Activate(ActiveCell, rec);
            }
        }

        private bool EditRows(DBEditType type_, DataRow row_, ref int record_)
        {
            DataTable table = row_.Table;
            // Copy and paste use every column except VIEWIDX, in table column order, so a pasted
            // row keeps its own position.
            List<DataColumn> cols = table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "VIEWIDX").ToList();
            switch (type_)
            {
                case DBEditType.Delete:
                case DBEditType.Insert:
                    // Only the VIEWIDX values are swapped and the DataRow objects stay in place.
                    // There is no neighbour above the first row for Delete, or below the last row
                    // for Insert, so the edit stops there.
                    DataRow other = RecordRow(type_ == DBEditType.Delete ? record_ - 1 : record_ + 1);
                    if (other == null) return false;
                    object v = row_["VIEWIDX"];
                    row_["VIEWIDX"] = other["VIEWIDX"];
                    other["VIEWIDX"] = v;
                    record_ += type_ == DBEditType.Delete ? -1 : 1;
                    return true;
                case DBEditType.Clear:
                    int at = Convert.ToInt32(row_["VIEWIDX"]);
                    // Every row at or after the insertion point moves down one number; with at = 3
                    // and rows 1 to 5, the numbers become 1, 2, 4, 5, 6, which frees 3 for the new
                    // row.
                    foreach (DataRow r in DataRows.Reverse().Where(r => Convert.ToInt32(r["VIEWIDX"]) >= at)) r["VIEWIDX"] = Convert.ToInt32(r["VIEWIDX"]) + 1;
                    DataRow added = table.NewRow();
                    added["VIEWIDX"] = at;
                    // The new row takes the column defaults. Because its number is now unused,
                    // DataManager's duplicate check leaves it unchanged.
                    table.Rows.Add(added);
                    return true;
                case DBEditType.InsertBegin:
                    table.Rows.Remove(row_);
                    int idx = 1;
                    // Renumbers the remaining rows 1, 2, 3… in their current VIEWIDX order,
                    // closing the gap; removing 2 from 1, 2, 3 leaves 1, 2.
                    foreach (DataRow r in table.Select("", "VIEWIDX")) r["VIEWIDX"] = idx++;
                    return true;
                case DBEditType.Copy:
                    copiedRows[table.TableName] = cols.Select(c => row_[c]).ToArray();
                    // Copy changes no data, so false skips Modified and the recalculation.
                    return false;
                default:
                    object[] values;
                    // The default branch pastes, and does nothing when this table name has no
                    // copied values.
                    if (!copiedRows.TryGetValue(table.TableName, out values)) return false;
                    for (int i = 0; i < cols.Count; i++) row_[cols[i]] = values[i];
                    return true;
            }
        }
    }
}
