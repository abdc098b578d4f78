/*
 * Builds simple input screens at run time from the columns of DataManager.T tables. AddTabs
 * spreads columns over tab pages by their e1 segment. AddRow and AddDetail place a label-and-cell
 * block or a detail grid below what the parent already holds. AddSelector and Sync keep radio
 * buttons and a selection field matched in both directions. Placement depends on call order,
 * because each new block starts at Bottom of the existing blocks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 入力画面の簡易レイアウトの補助。項目を区分（FORMID_T_e1_…の e1）ごとにタブに分ける画面、
    /// 他の帳票の明細表を使う画面、選択項目のラジオボタンを作ります。
    /// それ以外の画面は FormMDIBase が表 X の項目を並べます。
    /// </summary>
    internal static class TableLayout
    {
        /// <summary>
        /// tabControl1（フォームの先頭の子）を作り、表 table_ の項目（と X_table_ の項目）を区分 e1 ごとに
        /// pageOf_(e1) 番目のページの Row に並べます。X_ の項目は先頭のページに、ページの無い区分（pageOf_ が -1）はタブの下に置きます。
        /// </summary>
        public static TabControl AddTabs(FormMDIBase form_, DataManager dm_, string table_, string[] pages_, Func<int, int> pageOf_)
        {
            TabControl tab = new TabControl();
            tab.Name = "tabControl1";
            tab.Dock = DockStyle.Fill;
            foreach (string text in pages_)
            {
                TabPage page = new TabPage(text);
                page.AutoScroll = true;
                page.BackColor = Color.LightGray;
                tab.TabPages.Add(page);
            }
            // Takes table_ columns named table_ + "_T_..." plus X columns named "X_" + table_ +
            // "_..."; other columns in either table are not shown.
            var columns = dm_.T.Tables[table_].Columns.Cast<DataColumn>().Where(c => c.ColumnName.StartsWith(table_ + "_T_"))
                .Concat(dm_.T.Tables["X"].Columns.Cast<DataColumn>().Where(c => c.ColumnName.StartsWith("X_" + table_ + "_")));
            // X_ columns are keyed 0 before parsing, since for "X_KKIHON_T_1_22_1" the third
            // segment is "T"; for "KKIHON_T_2_5_1" it is "2", and pageOf_ picks the page. A
            // non-numeric segment makes int.Parse throw FormatException.
            var groups = columns.GroupBy(c => c.ColumnName.StartsWith("X_") ? 0 : pageOf_(int.Parse(c.ColumnName.Split('_')[2])));
            foreach (var group in groups.Where(g => g.Key >= 0 && g.Key < pages_.Length))
            {
                AddRow(tab.TabPages[group.Key], dm_, group);
            }
            form_.Controls.Add(tab);
            // Index 0 puts the tab control last in docking order, so a filled tab takes only the
            // space other docked controls leave.
            form_.Controls.SetChildIndex(tab, 0);
            // ページの無い区分の項目はタブの下に並べます
            var rest = groups.Where(g => g.Key < 0 || g.Key >= pages_.Length).SelectMany(g => g).ToList();
            if (rest.Count > 0)
            {
                // The tab must be undocked before AddRow runs, because Bottom counts a TabControl
                // only when its Dock is None; the leftover row then starts at 8 + 400 + 16 = 424.
                tab.Dock = DockStyle.None;
                tab.Bounds = new Rectangle(8, 8, 600, 400);
                AddRow(form_, dm_, rest);
            }
            return tab;
        }

        /// <summary>
        /// 表 table_ の項目を１つの Row に並べます
        /// </summary>
        public static Row AddRow(Control parent_, DataManager dm_, string table_)
        {
            return AddRow(parent_, dm_, dm_.T.Tables[table_].Columns.Cast<DataColumn>().Where(c => c.ColumnName != "VIEWIDX"));
        }

        /// <summary>
        /// 列 columns_ を１つの Row（見出し＝項目番号）に並べて parent_ の下端に置きます
        /// </summary>
        public static Row AddRow(Control parent_, DataManager dm_, System.Collections.Generic.IEnumerable<DataColumn> columns_)
        {
            Row row = new Row();
            int top = 0;
            foreach (DataColumn col in columns_)
            {
                row.FixedCells.Add(new FixedCell { Bounds = new Rectangle(0, top, 200, 22), IsBox = true, Text = col.ColumnName });
                row.Cells.Add(NewCell(dm_, col.ColumnName, col, new Rectangle(200, top, 160, 22)));
                // Each column takes one 22-pixel line; three columns give a row 67 pixels high,
                // counting the extra pixel.
                top += 22;
            }
            // Counts existing rows before adding, so the first row is named row1 and gets TabIndex
            // 0.
            row.Name = "row" + (parent_.Controls.OfType<RowBase>().Count() + 1);
            row.Bounds = new Rectangle(8, Bottom(parent_), 361, top + 1);
            row.TabIndex = parent_.Controls.OfType<RowBase>().Count();
            parent_.Controls.Add(row);
            return row;
        }

        /// <summary>
        /// 帳票 id_ の明細表 id_n_（項目番号 id_D_n_Cx）を RowList で parent_ の下端に置きます
        /// </summary>
        public static RowList AddDetail(Control parent_, DataManager dm_, string id_, int n_)
        {
            RowList list = new RowList();
            list.HeaderHeight = 22;
            list.DesignRowCount = 5;
            int x = 0;
            // The table name is id_ followed by the number: id_ "TEA060" with n_ 1 reads table
            // "TEA0601" and binds its column C1 to field "TEA060_D_1_C1".
            foreach (DataColumn col in dm_.T.Tables[id_ + n_].Columns)
            {
                if (col.ColumnName == "VIEWIDX") continue;
                string fNo = id_ + "_D_" + n_ + "_" + col.ColumnName;
                list.HeaderFixedCells.Add(new FixedCell { Bounds = new Rectangle(x, 0, 120, 22), IsBox = true, Alignment = ContentAlignment.MiddleCenter, Text = fNo });
                list.MeisaiCells.Add(NewCell(dm_, fNo, col, new Rectangle(x, 0, 120, 22)));
                x += 120;
            }
            list.Name = "rowList" + n_;
            // Height is the 22-pixel header plus five design rows of 22, plus one: 133 pixels.
            list.Bounds = new Rectangle(8, Bottom(parent_), x + 1, 22 + 22 * list.DesignRowCount + 1);
            list.TabIndex = parent_.Controls.OfType<RowBase>().Count();
            parent_.Controls.Add(list);
            return list;
        }

        /// <summary>
        /// 選択項目 fNo_ の値 0,1,… を選ぶラジオボタンを form_ の下端に置きます（画面の再描画で Sync を呼びます）
        /// </summary>
        public static RadioButton[] AddSelector(FormMDIBase form_, string fNo_, params string[] texts_)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Location = new Point(8, Bottom(form_));
            panel.AutoSize = true;
            RadioButton[] radios = new RadioButton[texts_.Length];
            for (int i = 0; i < texts_.Length; i++)
            {
                string value = i.ToString();
                RadioButton rb = new RadioButton();
                rb.Text = texts_[i];
                rb.AutoSize = true;
                rb.CheckedChanged += (s, e) =>
                {
                    // Ignores the button being unchecked, missing or read-only data, and a field
                    // already holding this value; the last case makes a Sync-driven check write
                    // nothing.
                    if (!rb.Checked || form_.D == null || form_.D.IsReadOnly || form_.D[fNo_].S == value) return;
                    form_.D[fNo_].SC = value;
                    // Runs the form's post-calculation hook, which Table_KKIHON overrides to
                    // rebuild menus.
                    form_.FormMDIBase_CalculatedCell(fNo_);
                };
                radios[i] = rb;
                panel.Controls.Add(rb);
            }
            form_.Controls.Add(panel);
            return radios;
        }

        /// <summary>
        /// ラジオボタンを選択項目の値に合わせます
        /// </summary>
        public static void Sync(RadioButton[] radios_, DataManager dm_, string fNo_)
        {
            int i = dm_[fNo_].I;
            // Values outside 0 to length-1 leave the buttons as they are; checking only an
            // unchecked button avoids extra CheckedChanged events.
            if (i >= 0 && i < radios_.Length && !radios_[i].Checked) radios_[i].Checked = true;
        }

        private static int Bottom(Control parent_)
        {
            // New blocks start 16 pixels below the lowest existing block, or at 8 in an empty
            // parent: a row ending at 75 puts the next block at 91.
            return parent_.Controls.Cast<Control>().Where(c => c is RowBase || c is FlowLayoutPanel || c is TabControl && c.Dock == DockStyle.None).Select(c => c.Bottom + 16).DefaultIfEmpty(8).Max();
        }

        private static Cell NewCell(DataManager dm_, string fNo_, DataColumn col_, Rectangle bounds_)
        {
            Type t = col_.DataType;
            // Numeric and bool types set the value type only when the field has no list; any other
            // type keeps the cell's defaults.
            Cell cell = new Cell { FNo = fNo_, Bounds = bounds_ };
            // リストのある項目は数値の区分（申告の種類など）もリストから選びます
            if (HasList(dm_, fNo_)) cell.Attribute = FieldAttribute.ComboBox;
            else if (t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(double)) cell.ValueType = Lambda.Controls.ValueType.Number;
            else if (t == typeof(bool)) cell.ValueType = Lambda.Controls.ValueType.Check;
            return cell;
        }

        private static bool HasList(DataManager dm_, string fNo_)
        {
            try
            {
                string[,] list = dm_[fNo_].L[null];
                // A list counts only if some row has a non-empty first column; any exception from
                // the lookup means no list.
                for (int i = 0; list != null && i < list.GetLength(0); i++) if (!string.IsNullOrEmpty(list[i, 0])) return true;
            }
            catch
            {
                // リストの無い項目
            }
            return false;
        }
    }
}
