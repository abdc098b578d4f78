/*
 * Hosts the Row and RowList controls of one input window and ties them to the DataManager held in
 * D. EnsureBound builds a fallback layout when the form has no rows, hands D and this form to
 * every row, and scales widths once when the DPI is not 96. ReDraw and DBReDraw refill the detail
 * lists and cell values from D, and OnLoad does this through ControlScroll before the form is
 * shown. Rows report typed text through InputValue, which normalizes it, offers it to the
 * FormMDIBase_BeforeCalculate hook, stores it in D and redraws. The row recorded by SetActiveRow
 * drives cell moves, Tab/Enter navigation between rows and the state events sent to the toolbar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;
using CellValueType = Hand.Fendevio.Lambda.Controls.ValueType;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票入力の子ウインドウの基底。Row・RowList を DataManager に結び付け、入力→計算→再描画と
    /// Tab・Enter のセル移動を受け持ちます。Row も RowList も持たないフォームは、T の帳票の表（Table_X なら X）
    /// の列を１つの Row（見出し＝項目番号）に、明細表 Xn ごとに RowList に並べます。
    /// </summary>
    public class FormMDIBase : FormBase
    {
        /// <summary>
        /// Set only through D; while it is null, ReDraw, DBReDraw, EnsureBound and InputValue
        /// return without doing anything.
        /// </summary>
        private DataManager d;
        /// <summary>
        /// True once the rows have been given the current D; the D setter clears it so the next
        /// EnsureBound binds again.
        /// </summary>
        private bool bound;
        /// <summary>
        /// Row or RowList last passed to SetActiveRow; it supplies the selected cell and record for
        /// moves, row edits and toolbar state.
        /// </summary>
        private RowBase activeRow;
        private LaColorIndex calcColor;
        /// <summary>
        /// Stays true after the first bind, so binding again after D changes does not widen the
        /// cells a second time.
        /// </summary>
        private bool dpiChanged;

        /// <summary>スクロール範囲を広げる見えないコントロール</summary>
        protected Control DummyScrollControl;

        public FormMDIBase()
        {
            KeyPreview = true;
            AutoScroll = true;
            BackColor = Color.LightGray;
            DefaultFieldNo = "";
            // A 1×1 label that ControlScroll places just past the bottom-right corner of the other
            // controls, so AutoScroll keeps a margin beyond them; TabStop false keeps it out of
            // Tab order.
            DummyScrollControl = new Label();
            DummyScrollControl.Size = new Size(1, 1);
            DummyScrollControl.TabStop = false;
            Controls.Add(DummyScrollControl);
        }

        #region プロパティ・イベント

        /// <summary>このウインドウのデータ</summary>
        public DataManager D
        {
            get { return d; }
            set
            {
                d = value;
                bound = false;
            }
        }

        /// <summary>最初に表示したときに選ぶ項目</summary>
        public string DefaultFieldNo { get; set; }

        /// <summary>製品個別のメッセージ</summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>配色。背景色と全 Row・RowList に反映します</summary>
        public LaColorIndex CalcColor
        {
            get { return calcColor; }
            set
            {
                calcColor = value;
                // Every row receives CalcColor, but only Row controls also take the form's new
                // back color.
                BackColor = ControlsManager.BackColorOf(value);
                foreach (RowBase r in AllRows())
                {
                    r.CalcColor = value;
                    if (r is Row) r.BackColor = BackColor;
                }
            }
        }

        /// <summary>上書き入力モードが変わった（true＝上書き）</summary>
        public event Action<bool> ChangeOverWriteState;
        /// <summary>リスト入力のセルに入った（true）・出た（false）</summary>
        public event Action<bool> ChangeSelectComboBox;
        public event Action<RowEditState> ChangeRowEditState;
        public event Action<CellEditState> ChangeCellEditState;
        /// <summary>入力でデータが変わった</summary>
        public event EventHandler ChangeSaveState;
        /// <summary>複数ページの画面か（この画面は１ページなので常に false）</summary>
        public event Action<bool> ChangePageState;

        /// <summary>
        /// 簡易レイアウトで使う帳票ID（既定は型名 Table_X の X）
        /// </summary>
        protected virtual string FormID
        {
            get
            {
                string typeName = GetType().Name;
                // For example a type named Table_ABC gives ABC; any other type name is used whole.
                return typeName.StartsWith("Table_") ? typeName.Substring(6) : typeName;
            }
        }

        #endregion

        #region 結び付け・再描画

        // 子孫のコントロール（タブ順）
        private IEnumerable<Control> AllControls(Control parent_)
        {
            // Yields each child in TabIndex order, followed at once by its own descendants, depth
            // first, so callers see controls in tab order.
            foreach (Control c in parent_.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                yield return c;
                foreach (Control child in AllControls(c)) yield return child;
            }
        }

        private IEnumerable<RowBase> AllRows()
        {
            return AllControls(this).OfType<RowBase>();
        }

        private void EnsureBound()
        {
            if (bound || d == null) return;
            // bound is set before the work, so only the first call for a given D does it.
            bound = true;
            // The plain layout is built only when the form has no rows at all; rows built for an
            // earlier D are reused for a new one.
            if (!AllRows().Any()) BuildPlainLayout();
            foreach (RowBase r in AllRows())
            {
                r.DataManager = d;
                r.MDI = this;
            }
            // Every laTextBox and laComboBox under the form starts hidden at bind time.
            foreach (Control c in AllControls(this).Where(x => x is laTextBox || x is laComboBox)) c.Visible = false;
            // Scaling runs only when ControlsManager reports a DPI other than 96, and only at the
            // first bind of this form.
            if (!dpiChanged && ControlsManager.GetInstance().DPI != 96) DPISizeChange();
            dpiChanged = true;
        }

        /// <summary>
        /// 表示前でも Row・RowList を D に結び付けて値を読み込みます（この後 GetCell が使えます）
        /// </summary>
        public void ControlScroll()
        {
            EnsureBound();
            ReDraw();
            // Union of the bounds of the direct child controls other than the dummy; with no such
            // controls DefaultIfEmpty gives Rectangle.Empty and the dummy goes to (8, 8).
            Rectangle all = Controls.Cast<Control>().Where(c => c != DummyScrollControl).Select(c => c.Bounds).DefaultIfEmpty().Aggregate(Rectangle.Union);
            DummyScrollControl.Location = new Point(all.Right + 8, all.Bottom + 8);
        }

        /// <summary>
        /// 明細表を初期行数まで作り、各 RowList に VIEWIDX 順の行を渡します
        /// </summary>
        public virtual void DBReDraw()
        {
            EnsureBound();
            if (d == null) return;
            foreach (RowList list in AllRows().OfType<RowList>())
            {
                string table = list.TableName;
                // Lists with no table name, or whose table is not in D.T, keep the rows they
                // already have.
                if (table == null || !d.T.Tables.Contains(table)) continue;
                d.CreateInitDBRows(table, list.DesignRowCount);
                // Rows are read after CreateInitDBRows has run for the design row count, and are
                // sorted by VIEWIDX.
                list.meisai.DataRows = d.T.Tables[table].Select("", "VIEWIDX");
            }
        }

        /// <summary>
        /// すべてのセルを D から読み直します
        /// </summary>
        public virtual void ReDraw()
        {
            if (d == null) return;
            EnsureBound();
            DBReDraw();
            // Values are refreshed after DBReDraw, so each RowList already holds the current
            // detail rows.
            foreach (RowBase r in AllRows()) r.RefreshValues();
        }

        /// <summary>
        /// DPI に合わせてセルの横位置と幅を広げます
        /// </summary>
        public virtual void DPISizeChange()
        {
            float scale = ControlsManager.GetInstance().AdjustmentWidth;
            // A scale of 1 means no change. With 1.5, a cell at X 200 and width 161 becomes X 300
            // and width 242; Y and height are kept.
            if (scale == 1f) return;
            foreach (RowBase r in AllRows())
            {
                Row row = r as Row;
                RowList list = r as RowList;
                // A RowBase that is not a Row is read as a RowList: its cells are the detail and
                // footer sets, its fixed cells the header, detail and footer sets.
                IEnumerable<Cell> cells = row != null ? row.Cells : list.MeisaiCells.Concat(list.FooterCells);
                IEnumerable<FixedCell> fixes = row != null ? row.FixedCells : list.HeaderFixedCells.Concat(list.MeisaiFixedCells).Concat(list.FooterFixedCells);
                foreach (Cell c in cells) c.Bounds = Widen(c.Bounds, scale);
                foreach (FixedCell c in fixes) c.Bounds = Widen(c.Bounds, scale);
                r.Width = (int)Math.Ceiling(r.Width * scale);
            }
        }

        private static Rectangle Widen(Rectangle r_, float scale_)
        {
            // X is truncated and the width rounded up, so a scaled cell is never narrower than the
            // exact product.
            return new Rectangle((int)(r_.X * scale_), r_.Y, (int)Math.Ceiling(r_.Width * scale_), r_.Height);
        }

        /// <summary>
        /// 帳票の表 X の列を１つの Row に、明細表 Xn ごとに RowList に並べます
        /// </summary>
        private void BuildPlainLayout()
        {
            string id = FormID;
            int y = 8;
            int tab = 0;
            // The DataTableCollection indexer returns null when no table is named exactly FormID;
            // then only detail lists are built.
            DataTable single = d.T.Tables[id];
            if (single != null)
            {
                Row row = new Row();
                int top = 0;
                foreach (DataColumn col in single.Columns)
                {
                    // VIEWIDX is the sort column used by DBReDraw, not an input field, so it gets
                    // no cell.
                    if (col.ColumnName == "VIEWIDX") continue;
                    // Each column becomes a 22-pixel line: a 200-wide caption box with the column
                    // name and a 160-wide input cell whose field number is the column name.
                    row.FixedCells.Add(new FixedCell { Bounds = new Rectangle(0, top, 200, 22), IsBox = true, Text = col.ColumnName });
                    row.Cells.Add(NewCell(col.ColumnName, col, new Rectangle(200, top, 160, 22)));
                    top += 22;
                }
                row.Name = "row1";
                // With three columns top ends at 66, so the row is 361 by 67 and the next control
                // starts 16 pixels below it.
                row.Bounds = new Rectangle(8, y, 361, top + 1);
                row.TabIndex = tab++;
                Controls.Add(row);
                y += row.Height + 16;
            }
            // Detail tables are named FormID followed only by digits and are ordered by that
            // number: for ID ABC, ABC2 comes before ABC10 and ABC2X is skipped.
            foreach (DataTable table in d.T.Tables.Cast<DataTable>()
                .Where(t => t.TableName.Length > id.Length && t.TableName.StartsWith(id) && t.TableName.Substring(id.Length).All(char.IsDigit))
                .OrderBy(t => int.Parse(t.TableName.Substring(id.Length))))
            {
                string tableNo = table.TableName.Substring(id.Length);
                RowList list = new RowList();
                list.HeaderHeight = 22;
                list.DesignRowCount = 5;
                int x = 0;
                foreach (DataColumn col in table.Columns)
                {
                    if (col.ColumnName == "VIEWIDX") continue;
                    // For column QTY of table ABC2 the field number is ABC_D_2_QTY; the same text
                    // is shown as the header caption.
                    string fNo = id + "_D_" + tableNo + "_" + col.ColumnName;
                    list.HeaderFixedCells.Add(new FixedCell { Bounds = new Rectangle(x, 0, 120, 22), IsBox = true, Alignment = ContentAlignment.MiddleCenter, Text = fNo });
                    list.MeisaiCells.Add(NewCell(fNo, col, new Rectangle(x, 0, 120, 22)));
                    x += 120;
                }
                list.Name = "rowList" + tableNo;
                // Height is one 22-pixel header line plus five 22-pixel detail lines plus 1: 22 +
                // 110 + 1 = 133.
                list.Bounds = new Rectangle(8, y, x + 1, 22 + 22 * list.DesignRowCount + 1);
                list.TabIndex = tab++;
                Controls.Add(list);
                y += list.Height + 16;
            }
        }

        private Cell NewCell(string fNo_, DataColumn col_, Rectangle bounds_)
        {
            Type t = col_.DataType;
            Cell cell = new Cell { FNo = fNo_, Bounds = bounds_ };
            // Numeric CLR types give a Number cell and bool a Check cell; any other column becomes
            // a combo box only when HasList finds an entry, and otherwise keeps the Cell defaults.
            if (t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(double)) cell.ValueType = CellValueType.Number;
            else if (t == typeof(bool)) cell.ValueType = CellValueType.Check;
            else if (HasList(fNo_)) cell.Attribute = FieldAttribute.ComboBox;
            return cell;
        }

        private bool HasList(string fNo_)
        {
            try
            {
                // The list is read with a null key; the first row whose first element is non-empty
                // makes the answer true.
                string[,] list = d[fNo_].L[null];
                for (int i = 0; i < list.GetLength(0); i++) if (!string.IsNullOrEmpty(list[i, 0])) return true;
            }
            catch
            {
                // リストの無い項目
            }
            // Any exception while reading, or a list whose first elements are all empty, gives
            // false.
            return false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binds and loads values before the first paint and sizes the scroll area.
            ControlScroll();
        }

        protected override void OnShown(EventArgs e)
        {
            if (d != null)
            {
                // DefaultFieldNo wins when it names an existing cell; otherwise focus goes to the
                // first direct child row, by TabIndex, that has input cells.
                if (DefaultFieldNo != "" && GetCell(DefaultFieldNo) != null) MoveFieldNo(DefaultFieldNo);
                else
                {
                    RowBase first = Controls.OfType<RowBase>().OrderBy(r => r.TabIndex).FirstOrDefault(r => r.InputCells.Count > 0);
                    if (first != null) first.ActivateEdge(true);
                }
            }
            base.OnShown(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Sends the toolbar state again each time this window becomes active, so it reflects
            // this window's selection.
            StateChange();
        }

        #endregion

        #region セル

        private Cell FindCell(string fNo_, out RowBase row_)
        {
            // Binding first lets lookups work before the form is shown.
            EnsureBound();
            foreach (RowBase r in AllRows())
            {
                // Rows are searched in tab order and the first matching cell is returned with its
                // row; a duplicate field number in a later row is never found.
                Cell c = r.AllCells.FirstOrDefault(x => x.FNo == fNo_);
                if (c != null)
                {
                    row_ = r;
                    return c;
                }
            }
            row_ = null;
            return null;
        }

        /// <summary>
        /// 項目番号のセル（どの Row・RowList にも無ければ null）
        /// </summary>
        public Cell GetCell(string fNo_)
        {
            RowBase r;
            return FindCell(fNo_, out r);
        }

        /// <summary>
        /// 項目へ移動（明細項目はこの RowList の選択中の行、初めてなら先頭行）
        /// </summary>
        public void MoveFieldNo(string fNo_)
        {
            RowBase r;
            Cell c = FindCell(fNo_, out r);
            // Inside the row that is already active the current record is kept; a row not yet
            // active starts at record 0.
            if (c != null) r.Activate(c, r == activeRow ? r.ActiveRecord : 0);
        }

        /// <summary>
        /// 明細項目の rowIndex_ 行目（0 から）へ移動
        /// </summary>
        public void MoveFieldNo(string fNo_, int rowIndex_)
        {
            RowBase r;
            Cell c = FindCell(fNo_, out r);
            if (c != null) r.Activate(c, rowIndex_);
        }

        /// <summary>
        /// RowList の項目の先頭行（toFirstRow_）または最終行へ移動
        /// </summary>
        public void MoveFieldNo(RowList rowList_, string fNo_, bool toFirstRow_)
        {
            EnsureBound();
            Cell c = rowList_.AllCells.FirstOrDefault(x => x.FNo == fNo_);
            // toFirstRow_ false targets RecordCount - 1, the last record of the list.
            if (c != null) rowList_.Activate(c, toFirstRow_ ? 0 : rowList_.RecordCount - 1);
        }

        /// <summary>選択中の項目番号（無ければ ""）</summary>
        public string GetActiveFldNo()
        {
            return activeRow != null && activeRow.ActiveCell != null ? activeRow.ActiveCell.FNo : "";
        }

        /// <summary>選択中の明細が先頭行か</summary>
        public bool GetIsFirstRow()
        {
            // With no active row, or an active Row rather than a RowList, both this and
            // GetIsFinalRow return true.
            return activeRow == null || !(activeRow is RowList) || activeRow.ActiveRecord <= 0;
        }

        /// <summary>選択中の明細が最終行か</summary>
        public bool GetIsFinalRow()
        {
            return activeRow == null || !(activeRow is RowList) || activeRow.ActiveRecord >= activeRow.RecordCount - 1;
        }

        internal void SetActiveRow(RowBase row_)
        {
            // When selection moves to another row, the editor of the row being left is hidden.
            if (activeRow != null && activeRow != row_) activeRow.HideEditor();
            activeRow = row_;
        }

        /// <summary>
        /// 選択中の明細行の編集（DBEditType の意味は RowList の行編集を参照）
        /// </summary>
        public void RowEdit(DBEditType type_)
        {
            RowList list = activeRow as RowList;
            // Edits apply only to a detail field of the active list, and never when D is missing
            // or read-only.
            if (list != null && d != null && !d.IsReadOnly && list.ActiveCell != null && RowBase.IsDetail(list.ActiveCell.FNo)) list.RowEdit(type_);
        }

        #endregion

        #region 入力と計算

        /// <summary>
        /// セルに入力された値：計算前処理、保存（計算はデータ側）、再描画
        /// </summary>
        internal void InputValue(RowBase row_, Cell cell_, int record_, string text_)
        {
            // Unbound or read-only data ignores input entirely.
            if (d == null || d.IsReadOnly) return;
            string text = text_ ?? "";
            if (cell_.ValueType == CellValueType.Number)
            {
                // Commas of both widths and white space are dropped, and full-width forms U+FF01
                // to U+FF5E are shifted by 0xFEE0 to ASCII, so １，２３４ becomes 1234.
                text = new string(text.Where(ch => ch != ',' && ch != '，' && !char.IsWhiteSpace(ch)).Select(ch => ch >= '！' && ch <= '～' ? (char)(ch - 0xFEE0) : ch).ToArray());
                decimal value;
                // Empty text stays empty and is stored as a cleared value.
                if (text != "")
                {
                    if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                    {
                        // ReDraw reads every cell back from D, so unparseable text is not kept and
                        // nothing is stored.
                        ReDraw();
                        return;
                    }
                    // For fields the row marks with IsMinusCancel a negative entry is stored
                    // positive: -12 becomes 12.
                    if (value < 0 && row_.IsMinusCancel(cell_.FNo)) value = -value;
                    // Formatted with the invariant culture, so the stored text is a plain decimal
                    // such as 1234.5.
                    text = value.ToString(CultureInfo.InvariantCulture);
                }
            }
            else if (cell_.ValueType == CellValueType.Text)
            {
                text = RowBase.FitText(cell_, text);
            }

            // The hook may replace e.Value or set Handled; when handled, nothing is stored and the
            // screen is read back from D.
            CalcEventArgs e = new CalcEventArgs(cell_.FNo, text);
            FormMDIBase_BeforeCalculate(e);
            if (e.Handled)
            {
                ReDraw();
                return;
            }
            if (RowBase.IsDetail(cell_.FNo))
            {
                DataRow r = row_.RecordRow(record_);
                // The column name is the second element returned by DetailTableColumn; a missing
                // record or column drops the input without a redraw.
                DataColumn col = r == null ? null : r.Table.Columns[RowBase.DetailTableColumn(cell_.FNo)[1]];
                if (col == null) return;
                // Conversion follows the column type: strings verbatim, empty text to the column
                // default, bool true only for the exact text True, anything else parsed as an
                // invariant decimal and converted with Convert.ChangeType.
                if (col.DataType == typeof(string)) r[col] = e.Value;
                else if (e.Value == "") r[col] = col.DefaultValue;
                else if (col.DataType == typeof(bool)) r[col] = e.Value == "True";
                else r[col] = Convert.ChangeType(decimal.Parse(e.Value, CultureInfo.InvariantCulture), col.DataType);
            }
            else
            {
                DataItem item = d[cell_.FNo];
                // 計算項目への入力は上書入力に、上書入力を消すと計算に戻す
                if (item.A == FieldAttribute.計算 && e.Value != "") item.A = FieldAttribute.上書入力;
                else if (item.A == FieldAttribute.上書入力 && e.Value == "") item.A = FieldAttribute.計算;
                item.SC = e.Value;
            }
            // Reached only when a value was stored; overrides of FormMDIBase_CalculatedCell can
            // call the base to keep the redraw and the save event.
            FormMDIBase_CalculatedCell(cell_.FNo);
        }

        /// <summary>
        /// 入力値を保存する前に呼ばれます。e.Handled を true にすると既定の保存と計算を行いません
        /// </summary>
        public virtual void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
        }

        /// <summary>
        /// 項目の値を保存した後の処理（再描画と保存状態の通知）。計算は保存時にデータ側で行われます
        /// </summary>
        public virtual void FormMDIBase_CalculatedCell(string fNo_)
        {
            ReDraw();
            ChangeSaveState?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Tab・Enter（Shift で逆）のセル移動。既定は次（前）のセル、Row・RowList の端では
        /// 画面のタブ順で次（前）の表示中の Row・RowList（IsMoveControl のもの）へ移ります
        /// </summary>
        public virtual void FormMDIBase_MovingCell(MoveEventArgs e)
        {
            Keys key = e.KeyEventArgs.KeyCode;
            // Only Tab and Enter are handled, and only when no earlier handler took the key and
            // some row is active.
            if (e.Handled || activeRow == null || key != Keys.Tab && key != Keys.Return) return;
            e.Handled = true;
            bool forward = !e.KeyEventArgs.Shift;
            RowBase current = activeRow;
            // Step returns true when the move stayed inside the current row; only at its edge does
            // the search go to other rows, and not when the row has no parent.
            if (current.Step(forward) || current.Parent == null) return;
            // Candidates keep tab order: visible RowList controls and visible Row controls with
            // IsMoveControl, plus the current row so its position is known.
            List<RowBase> peers = AllRows()
                .Where(r => r == current || r.Visible && (!(r is Row) || ((Row)r).IsMoveControl)).ToList();
            int i = peers.IndexOf(current);
            for (int n = 1; n <= peers.Count; n++)
            {
                // The index wraps both ways: with three peers, going back from index 0 gives ((0 -
                // 1) % 3 + 3) % 3 = 2. The last pass, n = Count, reaches the current row again, so
                // it wraps to its own opposite edge.
                RowBase next = peers[((i + (forward ? n : -n)) % peers.Count + peers.Count) % peers.Count];
                // When ActivateEdge returns false, the next candidate in the same direction is
                // tried.
                if (next.ActivateEdge(forward)) return;
            }
        }

        #endregion

        #region ツールバーへの状態通知

        /// <summary>
        /// 選択中の項目の行編集の可否（明細の行なら挿入・削除・複写と上下移動）
        /// </summary>
        protected virtual RowEditState ChangeRowEditStateEx()
        {
            RowEditState s = new RowEditState();
            RowList list = activeRow as RowList;
            // All flags keep their defaults unless a detail field of the active list is selected
            // on writable data.
            if (list != null && list.ActiveCell != null && RowBase.IsDetail(list.ActiveCell.FNo) && d != null && !d.IsReadOnly)
            {
                s.IsInsert = true;
                s.IsDelete = true;
                s.IsCopy = true;
                s.IsPaste = true;
                // These flags tell whether the record can move up or down: on record 0 of 3, IsTop
                // is false and IsBottom is true.
                s.IsTop = list.ActiveRecord > 0;
                s.IsBottom = list.ActiveRecord < list.RecordCount - 1;
            }
            return s;
        }

        /// <summary>
        /// 選択中のセルについて Change*State イベントを発生させます
        /// </summary>
        public void StateChange()
        {
            Cell c = activeRow == null ? null : activeRow.ActiveCell;
            ChangeOverWriteState?.Invoke(RowBase.OverWrite);
            ChangeSelectComboBox?.Invoke(c != null && c.Attribute == FieldAttribute.ComboBox);
            ChangeRowEditState?.Invoke(ChangeRowEditStateEx());
            // CellEditState is always sent with its default values, and ChangePageState always
            // with false.
            ChangeCellEditState?.Invoke(new CellEditState());
            ChangePageState?.Invoke(false);
        }

        /// <summary>
        /// メインフォームの右クリックメニューを Row・RowList と入力ボックスに付けます
        /// </summary>
        public void SetContextMenuStrip(ContextMenuStrip cms_)
        {
            // Covers RowBase, laTextBox and laComboBox at any depth that exist at the time of the
            // call, so rows built later by the plain layout are not covered.
            foreach (Control c in AllControls(this).Where(x => x is RowBase || x is laTextBox || x is laComboBox)) c.ContextMenuStrip = cms_;
        }

        #endregion
    }
}
