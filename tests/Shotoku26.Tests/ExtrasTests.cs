/*
 * Tests the Lambda debug tools, the row monitor and the test-data generator, on a small
 * DataManager built in code with one form table and one detail table, with no schema file.
 * DBChangeEventEntry is called only after both tables have their columns.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>Debug mode: the row monitor and the test-data form (Lambda).</summary>
    [Collection("WinForms")]
    public class ExtrasTests
    {
        private static DataManager NewData()
        {
            DataManager dm = new DataManager();
            DataTable form = dm.T.Tables.Add("TST001");
            form.Columns.Add("TST001_T_1_1_1", typeof(decimal));
            form.Columns.Add("TST001_T_1_2_1", typeof(string));
            DataTable detail = dm.T.Tables.Add("TST0011");
            detail.Columns.Add("VIEWIDX", typeof(int));
            detail.Columns.Add("C1", typeof(string));
            dm.DBChangeEventEntry();
            return dm;
        }

        // Job: in debug mode the row monitor shows the active form's row.
        [Fact]
        public void RowMonitorShowsActiveRow()
        {
            DataManager dm = NewData();
            dm["TST001_T_1_2_1"].SS = "ABC";
            using (Table_TST001 form = new Table_TST001(dm))
            {
                form.Show();
                // The monitor reads the row of the active field, so the form must be shown and a
                // field selected before the monitor is built.
                form.MoveFieldNo("TST001_T_1_2_1");
                using (RowDebugForm monitor = new RowDebugForm(form))
                {
                    ListView list = (ListView)monitor.Controls["listRow"];
                    // SubItems[1] holds the value; the first column holds the field id.
                    Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "TST001_T_1_2_1" && i.SubItems[1].Text == "ABC");
                }
            }
        }

        // Job: in debug mode test data fills a form.
        [Fact]
        public void TestDataFillsForm()
        {
            DataManager dm = NewData();
            using (DebugDataCreateForm create = new DebugDataCreateForm(dm))
            {
                create.Show();
                ((ComboBox)create.Controls["comboForm"]).SelectedItem = "TST001";
                ((Button)create.Controls["buttonCreate"]).PerformClick();
            }
            // The generator filled the decimal field with 1000 and the string fields with numbered
            // test text in field order, continuing into the detail rows.
            Assert.Equal("1000", dm["TST001_T_1_1_1"].S);
            Assert.Equal("テスト2", dm["TST001_T_1_2_1"].S);
            Assert.Equal(new[] { "テスト3", "テスト4", "テスト5" }, dm.T.Tables["TST0011"].Rows.Cast<DataRow>().Select(r => (string)r["C1"]));
            // Filling through the generator marks the data as changed, the same as typed input.
            Assert.True(dm.Modified);
        }
    }
}
