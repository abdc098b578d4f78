/*
 * Shows debug details for the active row of an MDI input form. The constructor builds a
 * three-column ListView and takes the form's active field number. RowsOf then walks every nested
 * control to find the first RowBase whose active cell has that number. For a RowList it lists each
 * column and value of the selected detail record and adds the record's position to the title.
 * Otherwise it lists each cell's field number with the S and EAA values of the form's data item,
 * and if no row matches the list stays empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// RowDataMonitor（デバッグ）：入力画面で選択中の Row の項目と値・属性、
    /// RowList なら選択中の明細行の列と値を一覧にします。
    /// </summary>
    public class RowDebugForm : FormBase
    {
        public RowDebugForm(FormMDIBase mdi_)
        {
            Text = "RowDataMonitor - " + mdi_.Name;
            Width = 560;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;
            ListView list = new ListView { Name = "listRow", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            list.Columns.Add("項目", 220);
            list.Columns.Add("値", 200);
            list.Columns.Add("属性", 100);
            Controls.Add(list);

            string fNo = mdi_.GetActiveFldNo();
            // An empty active field number skips the search, so row is null and nothing is listed.
            RowBase row = fNo == "" ? null : RowsOf(mdi_).FirstOrDefault(r => r.ActiveCell != null && r.ActiveCell.FNo == fNo);
            if (row is RowList)
            {
                // 明細：選択中のレコードの列
                DataRow record = row.RecordRow(row.ActiveRecord);
                // ActiveRecord counts from 0, so one is added for display. The title is extended
                // before the null check, so it shows even when no record exists.
                Text += "  " + ((RowList)row).TableName + " " + (row.ActiveRecord + 1) + "行目";
                if (record == null) return;
                foreach (DataColumn col in record.Table.Columns)
                {
                    // Convert.ToString turns DBNull into an empty string, and the attribute column
                    // is left blank for detail records.
                    list.Items.Add(new ListViewItem(new string[] { col.ColumnName, Convert.ToString(record[col]), "" }));
                }
            }
            else if (row != null)
            {
                Text += "  " + row.Name;
                foreach (Cell cell in row.AllCells)
                {
                    DataItem item = mdi_.D[cell.FNo];
                    list.Items.Add(new ListViewItem(new string[] { cell.FNo, item.S, item.EAA.ToString() }));
                }
            }
        }

        /// <summary>
        /// The walk is depth-first and returns a parent before its children. It also descends into
        /// RowBase controls, so rows nested inside rows are found as well.
        /// </summary>
        private static IEnumerable<RowBase> RowsOf(Control parent_)
        {
            foreach (Control c in parent_.Controls)
            {
                if (c is RowBase) yield return (RowBase)c;
                foreach (RowBase r in RowsOf(c)) yield return r;
            }
        }
    }
}
