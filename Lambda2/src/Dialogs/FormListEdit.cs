//******************************************************************************
//
//	項目の編集（入力中のリスト項目の選択リスト）
//
//******************************************************************************
using System;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 項目の編集：項目のリスト（D[項目].L）の項目を追加・変更・削除し、OK で書き戻します。利用者が項目を足せないリストは見るだけです。
    /// DataManager.notDeleteListItems の項目は削除できず、削除したときは書き戻した後に listDeleteClickAfter を呼びます。
    /// </summary>
    public class FormListEdit : FormBase
    {
        private readonly DataManager dm;
        private readonly string fieldName;
        private readonly DataGridView grid = new DataGridView();
        private readonly Button buttonOK = new Button();
        /// <summary>
        /// Set by UserDeletedRow when at least one row is removed; listDeleteClickAfter runs only
        /// when it is true.
        /// </summary>
        private bool isDeleted;

        public FormListEdit(DataManager dm_, string fieldName_)
        {
            dm = dm_;
            fieldName = fieldName_;
            Name = "FormListEdit";
            Text = "項目の編集";
            Size = new System.Drawing.Size(420, 360);
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("VALUE", "値");
            grid.Columns.Add("VIEW", "表示");
            // Column 0 holds the value and column 1 the display text. Rows with an empty value are
            // not shown, so OK drops them when it writes the grid back.
            string[,] list = dm_[fieldName_].L[null];
            for (int i = 0; i < list.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(list[i, 0])) grid.Rows.Add(list[i, 0], list[i, 1]);
            }
            // Read-only when the data is read-only or ListManager.CanAdd refuses this field. Rows
            // then cannot be added or deleted, and OK writes nothing back.
            grid.ReadOnly = dm_.IsReadOnly || !ListManager.CanAdd(dm_, fieldName_, null);
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = !grid.ReadOnly;
            // Cancels deleting a row whose value is in notDeleteListItems for this field; with no
            // delegate set, any row can be deleted.
            grid.UserDeletingRow += (s, e) => e.Cancel = dm.notDeleteListItems != null && dm.notDeleteListItems(fieldName).Contains(Convert.ToString(e.Row.Cells[0].Value));
            grid.UserDeletedRow += (s, e) => isDeleted = true;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            panel.Controls.AddRange(new Control[] { buttonCancel, buttonOK });
            Controls.Add(grid);
            Controls.Add(panel);
            CancelButton = buttonCancel;
        }

        /// <summary>リストの項目（列 VALUE＝値、VIEW＝表示）</summary>
        public DataGridView Grid
        {
            get { return grid; }
        }

        /// <summary>OK ボタン</summary>
        public Button OKButton
        {
            get { return buttonOK; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its value is included.
            grid.EndEdit();
            if (!grid.ReadOnly)
            {
                // Leaves out the blank new-row placeholder at the bottom. A cell left empty
                // becomes "" through Convert.ToString.
                DataGridViewRow[] rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
                string[,] list = new string[rows.Length, 2];
                for (int i = 0; i < rows.Length; i++)
                {
                    list[i, 0] = Convert.ToString(rows[i].Cells[0].Value);
                    list[i, 1] = Convert.ToString(rows[i].Cells[1].Value);
                }
                // Replaces the whole list, in grid order, rather than merging with the old one.
                dm[fieldName].L[null] = list;
                // Called only after the write-back, so the callback sees the list without the
                // deleted items.
                if (isDeleted && dm.listDeleteClickAfter != null) dm.listDeleteClickAfter(dm, fieldName);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
