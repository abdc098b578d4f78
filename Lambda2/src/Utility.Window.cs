//******************************************************************************
//
//	画面の大きさ・一覧の表に関するユーティリティ
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    public static partial class Utility
    {
        /// <summary>
        /// 最小サイズが画面の作業領域を超えないようにします（最低画面幅に表示を合わせる）。
        /// </summary>
        public static void FormMinimumSizeChange(Form form_)
        {
            // Uses the working area of the screen that holds the form. Each dimension can only be
            // lowered: for example, a minimum of 1200×800 on a 1024×728 area becomes 1024×728.
            Rectangle area = Screen.FromControl(form_).WorkingArea;
            form_.MinimumSize = new Size(Math.Min(form_.MinimumSize.Width, area.Width), Math.Min(form_.MinimumSize.Height, area.Height));
        }

        /// <summary>
        /// 起動時の既定の大きさ：作業領域に収まる大きさにします。
        /// </summary>
        public static void FormDefaultSizeSet(Form form_)
        {
            Rectangle area = Screen.FromControl(form_).WorkingArea;
            // Unlike FormSizeAdjust, this runs whatever the window state is, and it shrinks each
            // side independently to fit the area.
            form_.Size = new Size(Math.Min(form_.Width, area.Width), Math.Min(form_.Height, area.Height));
        }

        /// <summary>
        /// 96DPI を基準にした大きさを画面の DPI に合わせます。
        /// </summary>
        public static Size SizeAdjustDPI(Form form_, Size size_)
        {
            using (Graphics g = form_.CreateGraphics())
            {
                // Scales by the form's device DPI relative to 96 and rounds. For example, 100×60
                // at 120 DPI gives 125×75.
                return new Size((int)Math.Round(size_.Width * g.DpiX / 96f), (int)Math.Round(size_.Height * g.DpiY / 96f));
            }
        }

        /// <summary>
        /// 一覧の表の見えている列（表示の順、見出しは列の見出し）と行を、印刷に渡す DataSet にします。
        /// </summary>
        public static DataSet GridToDataSet(DataGridView grid_)
        {
            DataTable table = new DataSet().Tables.Add();
            // Hidden columns are dropped, and the remaining ones follow their on-screen order
            // (DisplayIndex), not their index in the collection.
            List<DataGridViewColumn> columns = grid_.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            columns.ForEach(c => table.Columns.Add(c.Name).Caption = c.HeaderText);
            foreach (DataGridViewRow row in grid_.Rows)
            {
                // Cells are read through FormattedValue, so the table receives the text as shown
                // rather than the underlying values. Its columns are named after the grid columns,
                // in visible order.
                table.Rows.Add(columns.Select(c => row.Cells[c.Index].FormattedValue).ToArray());
            }
            return table.DataSet;
        }

        /// <summary>
        /// 通常表示の画面が作業領域からはみ出すときは作業領域に収めます。
        /// </summary>
        public static void FormSizeAdjust(Form form_)
        {
            if (form_.WindowState != FormWindowState.Normal)
            {
                return;
            }
            Rectangle area = Screen.FromControl(form_).WorkingArea;
            if (form_.Width > area.Width || form_.Height > area.Height)
            {
                form_.Size = new Size(Math.Min(form_.Width, area.Width), Math.Min(form_.Height, area.Height));
            }
        }
    }
}
