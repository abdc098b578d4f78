/*
 * Table_TST001 is a minimal form with no layout of its own, and both test classes use it.
 * FormsTests sends input through the visible editor's OnKeyDown, the same path a key press takes.
 * The tests cover storing and recalculation, Tab order, detail row insertion, overriding a
 * calculated field, combo lists, byte-based wrapping in Row.MultiInputCheckStr and
 * MessageManager.MessageShow. NewData attaches the callbacks the form asks for: a whole-data
 * calculation doubling 1_1_1 into 1_3_1, a list name for 1_4_1, and its entries.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>Row を持たない帳票（簡易レイアウト）。1_2_1 は大文字にして自分で保存し、1_2_1 からの Tab は 1_1_1 へ戻す</summary>
    public class Table_TST001 : FormMDIBase
    {
        public Table_TST001(DataManager dm_)
        {
            D = dm_;
        }

        /// <summary>
        /// For 1_2_1 only, Handled tells the base form not to store the input; the override stores
        /// the upper-cased text itself, then calls CalculatedCell so the cell shows the new value
        /// (abc becomes ABC in data and cell).
        /// </summary>
        public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
            if (e.FNo != "TST001_T_1_2_1") return;
            e.Handled = true;
            D[e.FNo].SC = e.Value.ToUpper();
            FormMDIBase_CalculatedCell(e.FNo);
        }

        public override void FormMDIBase_MovingCell(MoveEventArgs e)
        {
            // Only an unshifted Tab from 1_2_1 is redirected, so Shift+Tab still moves backward
            // normally.
            if (e.FNo == "TST001_T_1_2_1" && e.KeyEventArgs.KeyCode == Keys.Tab && !e.KeyEventArgs.Shift)
            {
                MoveFieldNo("TST001_T_1_1_1");
                e.Handled = true;
            }
            // The base call still runs with Handled set, so the default move is skipped.
            base.FormMDIBase_MovingCell(e);
        }
    }

    public class FormsTests
    {
        private static DataManager NewData()
        {
            DataManager dm = new DataManager();
            DataTable form = dm.T.Tables.Add("TST001");
            form.Columns.Add("TST001_T_1_1_1", typeof(decimal));
            form.Columns.Add("TST001_T_1_2_1", typeof(string));
            form.Columns.Add("TST001_T_1_3_1", typeof(decimal));
            form.Columns.Add("TST001_T_1_4_1", typeof(string));
            DataTable detail = dm.T.Tables.Add("TST0011");
            detail.Columns.Add("VIEWIDX", typeof(int));
            detail.Columns.Add("C1", typeof(string));
            detail.Columns.Add("C2", typeof(decimal));
            dm.DBChangeEventEntry();
            // 1_3_1 = 1_1_1 × 2
            dm.calculateAllExecute = (D, e) => D["TST001_T_1_3_1"].C = D["TST001_T_1_1_1"].C * 2;
            // 1_4_1 は選択リストを持つ
            dm.getListNameProc = delegate (DataManager d, string f, DataRow r, ref bool isDenshi) { isDenshi = f == "TST001_T_1_4_1"; return f; };
            // The first two entries are empty, and the combo test expects only the two named
            // entries, so empty entries are not offered.
            dm.getDenshiListProc = (d, f, r) => new string[,] { { "", "" }, { "", "" }, { "給与", "" }, { "年金", "" } };
            return dm;
        }

        private static Table_TST001 Show(DataManager dm_)
        {
            Table_TST001 form = new Table_TST001(dm_);
            form.Show();
            // DoEvents lets the messages queued by Show run, so the cells and editor exist before
            // the tests query them.
            Application.DoEvents();
            return form;
        }

        // 入力ボックスにキーを送る（Tab・Enter の処理はキー入力と同じ経路）
        private static void Type(Form form_, string text_, Keys key_)
        {
            // The visible laTextBox is the editor placed over the active cell.
            Control editor = form_.Controls.OfType<laTextBox>().First(c => c.Visible);
            editor.Text = text_;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(key_) });
        }

        [Fact]
        public void PlainFormShowsFieldsAndDetailTable()
        {
            DataManager dm = NewData();
            dm["TST001_T_1_2_1"].SS = "山田";
            using (Table_TST001 form = Show(dm))
            {
                Row row = form.Controls.OfType<Row>().Single();
                Assert.Equal("TST001_T_1_1_1", row.FixedCells[0].Text);
                Assert.Equal("山田", form.GetCell("TST001_T_1_2_1").Text);
                Assert.Equal(Hand.Fendevio.Lambda.Controls.ValueType.Number, form.GetCell("TST001_T_1_1_1").ValueType);
                RowList list = form.Controls.OfType<RowList>().Single();
                // An empty detail table still shows five blank rows.
                Assert.Equal(5, list.meisai.DataRows.Length);
                Assert.Equal("TST001_T_1_1_1", form.GetActiveFldNo());
            }
        }

        [Fact]
        public void AmountIsStoredAndCalculationShowsInOtherCell()
        {
            DataManager dm = NewData();
            using (Table_TST001 form = Show(dm))
            {
                form.MoveFieldNo("TST001_T_1_1_1");
                // The comma is accepted, so 1,500 is stored as 1500, and the calculation then
                // shows 1500 × 2 as 3,000.
                Type(form, "1,500", Keys.Return);
                Assert.Equal(1500m, dm["TST001_T_1_1_1"].C);
                Assert.Equal("3,000", form.GetCell("TST001_T_1_3_1").Text);
                Assert.True(dm.Modified);
            }
        }

        [Fact]
        public void TabMovesToNextCellAndOverrideRedirects()
        {
            using (Table_TST001 form = Show(NewData()))
            {
                form.MoveFieldNo("TST001_T_1_1_1");
                Type(form, "", Keys.Tab);
                Assert.Equal("TST001_T_1_2_1", form.GetActiveFldNo());
                Type(form, "", Keys.Tab);
                Assert.Equal("TST001_T_1_1_1", form.GetActiveFldNo());
                // Shift+Tab from the first field wraps backward to the last detail cell in the
                // last row.
                Type(form, "", Keys.Tab | Keys.Shift);
                Assert.Equal("TST001_D_1_C2", form.GetActiveFldNo());
                Assert.True(form.GetIsFinalRow());
            }
        }

        [Fact]
        public void DetailRowIsAddedAndEdited()
        {
            DataManager dm = NewData();
            using (Table_TST001 form = Show(dm))
            {
                DataTable table = dm.T.Tables["TST0011"];
                // Row indexes are zero-based: index 4 is the fifth row, which after the insertion
                // below moves to index 5.
                form.MoveFieldNo("TST001_D_1_C2", 4);
                Type(form, "50", Keys.Tab);
                // 行の挿入（Clear）：2行目に空行を入れ、後ろの行を下げる
                form.MoveFieldNo("TST001_D_1_C2", 1);
                // Clear inserts an empty row at the current position, taking the detail from 5 to
                // 6 rows.
                form.RowEdit(DBEditType.Clear);
                Assert.Equal(6, form.Controls.OfType<RowList>().Single().meisai.DataRows.Length);
                Type(form, "700", Keys.Tab);
                DataRow[] rows = table.Select("", "VIEWIDX");
                Assert.Equal(700m, rows[1]["C2"]);
                Assert.Equal(50m, rows[5]["C2"]);
                // C2 is the last column, so Tab after 700 moves to C1 on the next row.
                Assert.Equal("TST001_D_1_C1", form.GetActiveFldNo());
                Assert.False(form.GetIsFirstRow());
            }
        }

        [Fact]
        public void HandledInputIsStoredByTheFormOnly()
        {
            DataManager dm = NewData();
            using (Table_TST001 form = Show(dm))
            {
                form.MoveFieldNo("TST001_T_1_2_1");
                Type(form, "abc", Keys.Return);
                Assert.Equal("ABC", dm["TST001_T_1_2_1"].S);
                Assert.Equal("ABC", form.GetCell("TST001_T_1_2_1").Text);
            }
        }

        [Fact]
        public void InputIntoCalculatedFieldOverridesItAndBadAmountIsRefused()
        {
            DataManager dm = NewData();
            // Marks 1_3_1 as calculated before any input.
            dm["TST001_T_1_3_1"].A = FieldAttribute.計算;
            using (Table_TST001 form = Show(dm))
            {
                form.MoveFieldNo("TST001_T_1_3_1");
                // Full-width digits are read as 900, and typing into a calculated field switches
                // it to 上書入力.
                Type(form, "９００", Keys.Return);
                Assert.Equal(FieldAttribute.上書入力, dm["TST001_T_1_3_1"].A);
                form.MoveFieldNo("TST001_T_1_1_1");
                // While 1_3_1 is overridden, recalculation leaves its 900; after the empty input
                // below it returns to 計算 and shows 12 × 2 = 24.
                Type(form, "12", Keys.Return);
                Assert.Equal(900m, dm["TST001_T_1_3_1"].C);
                form.MoveFieldNo("TST001_T_1_3_1");
                Type(form, "", Keys.Return);
                Assert.Equal(FieldAttribute.計算, dm["TST001_T_1_3_1"].A);
                Assert.Equal(24m, dm["TST001_T_1_3_1"].C);
                form.MoveFieldNo("TST001_T_1_1_1");
                // The letter O makes the input invalid, so 1_1_1 keeps 12.
                Type(form, "1O0", Keys.Return);
                Assert.Equal(12m, dm["TST001_T_1_1_1"].C);
            }
        }

        [Fact]
        public void MultiInputCheckStrWrapsBySjisBytes()
        {
            // MaxInt counts Shift-JIS bytes per line: "ab所" is 1+1+2 = 4 bytes and "得ｶﾅ" is 2+1+1
            // = 4 bytes, and "税金" falls beyond the two allowed lines. With one line, "ab所得" is cut
            // after "ab所".
            Cell cell = new Cell { MultiLine = true, MaxLine = 2, MaxInt = 4 };
            Assert.Equal("ab所\r\n得ｶﾅ", new Row().MultiInputCheckStr(cell, "ab所得ｶﾅ税金"));
            cell.MultiLine = false;
            Assert.Equal("ab所", new Row().MultiInputCheckStr(cell, "ab所得"));
        }

        [Fact]
        public void ComboOffersFieldList()
        {
            using (Table_TST001 form = Show(NewData()))
            {
                form.MoveFieldNo("TST001_T_1_4_1");
                laComboBox combo = form.Controls.OfType<laComboBox>().Single(c => c.Visible);
                Assert.Equal(new object[] { "給与", "年金" }, combo.Items.Cast<object>().ToArray());
            }
        }

        [Fact]
        public void MessageShowFillsArgumentsAndReturnsClickedButton()
        {
            MessageManager mm = new MessageManager();
            mm.MessageButtons.Add(new MessageButton { ID = "T1Yes", Text = "はい" });
            mm.MessageButtons.Add(new MessageButton { ID = "T1No", Text = "いいえ" });
            // <0> and <1> are replaced by the first and second extra arguments passed to
            // MessageShow.
            MessageSetting setting = new MessageSetting { ID = "T1", Title = "確認", MessageMain = "<0>件を<1>しますか", AcceptButton = "T1Yes", CancelButton = "T1No" };
            setting.Button.AddRange(new[] { "T1Yes", "T1No" });
            mm.MessageSettings.Add(setting);

            string shown = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                MessageBase win = Application.OpenForms.OfType<MessageBase>().FirstOrDefault(f => f.Visible);
                if (win == null) return;
                // Stopping on the first message means the timer answers only one window.
                timer.Stop();
                shown = win.Controls.Find("MessageMain", true)[0].Text;
                ((Button)win.Controls.Find("T1No", true)[0]).PerformClick();
            };
            timer.Start();
            // MessageShow returns the ID of the button that was clicked.
            Assert.Equal("T1No", mm.MessageShow("T1", "3", "削除"));
            Assert.Equal("3件を削除しますか", shown);
            // An unknown message ID returns an empty string.
            Assert.Equal("", mm.MessageShow("NONE", "x"));
            timer.Dispose();
        }
    }
}
