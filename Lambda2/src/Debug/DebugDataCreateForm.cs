/*
 * Fills a chosen form with test data for debugging. The dialog lists the six-character table names
 * in dm.T other than MainMenu, and the create button passes the selected name and the row count to
 * Create. Create first writes each single-item column whose name starts with the form id plus
 * "_T_". It then appends the requested number of rows to every table named as the form id followed
 * by digits. One running counter numbers every value across both stages, TestValue picks each
 * value by column type, and the data is then marked modified and recalculated.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// ＤＢデータ作成（デバッグ）：選んだ帳票の単一項目と明細表に試験データを書き込みます。
    /// 金額は項目の順に 1,000 ずつ増やした値、文字は選択リストがあればその最初の値、無ければ「テスト」と番号です。
    /// </summary>
    public class DebugDataCreateForm : FormBase
    {
        private readonly DataManager dm;
        private readonly ComboBox comboForm = new ComboBox { Name = "comboForm", DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 12, Width = 160 };
        /// <summary>
        /// Allowed range is 0 to 100, with 3 as the default; 0 still writes the single items but
        /// adds no detail rows.
        /// </summary>
        private readonly NumericUpDown numRows = new NumericUpDown { Name = "numRows", Left = 180, Top = 12, Width = 60, Minimum = 0, Maximum = 100, Value = 3 };

        public DebugDataCreateForm(DataManager dm_)
        {
            dm = dm_;
            Text = "ＤＢデータ作成";
            ClientSize = new System.Drawing.Size(340, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // 帳票は単一項目の表（６文字）の名前
            comboForm.Items.AddRange(dm.T.Tables.Cast<DataTable>().Select(t => t.TableName)
                .Where(n => n.Length == 6 && n != "MainMenu").OrderBy(n => n).ToArray());
            Button buttonCreate = new Button { Name = "buttonCreate", Text = "作成", Left = 250, Top = 10, Width = 80 };
            buttonCreate.Click += (s, e) =>
            {
                // With no form selected nothing is written and the dialog stays open.
                if (comboForm.SelectedItem == null) return;
                Create((string)comboForm.SelectedItem, (int)numRows.Value);
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { comboForm, numRows, buttonCreate });
            ToolTip tip = new ToolTip();
            tip.SetToolTip(numRows, "明細の行数");
        }

        private void Create(string formId_, int rows_)
        {
            // The counter is shared by single items and every detail cell. With two single-item
            // columns, for example, the first detail cell gets n = 3, so a numeric column there
            // receives "3000".
            int n = 0;
            DataTable single = dm.T.Tables[formId_];
            foreach (DataColumn col in single.Columns.Cast<DataColumn>().Where(c => c.ColumnName.StartsWith(formId_ + "_T_")))
            {
                dm[col.ColumnName].SS = TestValue(col, col.ColumnName, ++n);
            }
            // The table name must be the form id followed only by digits: for form "ABCDEF",
            // "ABCDEF01" qualifies but "ABCDEFX1" does not.
            foreach (DataTable table in dm.T.Tables.Cast<DataTable>()
                .Where(t => t.TableName.Length > 6 && t.TableName.StartsWith(formId_) && t.TableName.Substring(6).All(char.IsDigit)))
            {
                for (int r = 0; r < rows_; r++)
                {
                    DataRow row = table.NewRow();
                    foreach (DataColumn col in table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "VIEWIDX"))
                    {
                        // The field number is built only for the list lookup in TestValue: table
                        // "ABCDEF01" with column "KIN" gives "ABCDEF_D_01_KIN".
                        string value = TestValue(col, formId_ + "_D_" + table.TableName.Substring(6) + "_" + col.ColumnName, ++n);
                        // A null value (a bool column) leaves the column at whatever NewRow gave
                        // it.
                        if (value != null) row[col] = value;
                    }
                    table.Rows.Add(row);
                }
            }
            dm.Modified = true;
            // Recalculation runs once, after every single item and detail row has been written.
            dm.ForcedInvokeCalculate(formId_);
        }

        /// <summary>
        /// A bool column gives null. Any other non-string type gives n × 1000 as text, so n = 4
        /// gives "4000". A string gives the first non-empty entry in the first column of the item's
        /// list, or else "テスト" plus n.
        /// </summary>
        private string TestValue(DataColumn col_, string fNo_, int n_)
        {
            Type t = col_.DataType;
            if (t == typeof(bool)) return null;
            if (t != typeof(string)) return (n_ * 1000).ToString();
            try
            {
                string[,] list = dm[fNo_].L[null];
                for (int i = 0; i < list.GetLength(0); i++)
                {
                    if (!string.IsNullOrEmpty(list[i, 0])) return list[i, 0];
                }
            }
            catch (Exception)
            {
                // リストの無い項目
            }
            // Also reached when the list has no rows or only empty first-column entries.
            return "テスト" + n_;
        }
    }
}
