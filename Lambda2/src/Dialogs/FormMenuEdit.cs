//******************************************************************************
//
//	帳票メニューの設定（帳票の表示・非表示）
//
//******************************************************************************
using System;
using System.Data;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票メニューの設定：MainMenu の写し（dataSet）で、帳票の表示（VISIBLE）を子帳票とともに切り替えます。
    /// 決算書（青色は KESSAN、白色は SYUSHI）・計算書・電子申告の帳票を選べます。
    /// </summary>
    public class FormMenuEdit : FormBase
    {
        /// <summary>編集したメニュー（テーブル MainMenu）</summary>
        public DataSet dataSet;

        /// <summary>
        /// The caller's MainMenu table is never edited here; IsChange compares the edited copy
        /// against it.
        /// </summary>
        private readonly DataTable original;
        private readonly TreeView tree = new TreeView();
        private readonly Button buttonOK = new Button();
        /// <summary>
        /// True while the tree is being filled or child checks are synced. BeforeCheck then lets
        /// program-made checks through, and AfterCheck ignores them, which stops the handlers from
        /// running again for every child node.
        /// </summary>
        private bool isLoading;

        public FormMenuEdit(DataSet T_)
        {
            original = T_.Tables["MainMenu"];
            dataSet = new DataSet();
            // Edits go to a copy, so the caller's menu changes only if it takes dataSet after the
            // dialog.
            dataSet.Tables.Add(original.Copy());
            Name = "FormMenuEdit";
            Text = "帳票メニューの設定";
            Size = new System.Drawing.Size(420, 520);
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            tree.Dock = DockStyle.Fill;
            tree.CheckBoxes = true;
            tree.BeforeCheck += tree_BeforeCheck;
            tree.AfterCheck += tree_AfterCheck;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            panel.Controls.AddRange(new Control[] { buttonCancel, buttonOK });
            Controls.Add(tree);
            Controls.Add(panel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>読取専用のデータ（表示を変えられません）</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>継承先のメッセージマネージャ</summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>青色申告（青色決算書を選べ、収支内訳書は選べません）</summary>
        public bool IsAoiro { get; set; }

        public bool IsKESSANChange { get; private set; }
        public bool IsSYUSHIChange { get; private set; }
        public bool IsKEISANChange { get; private set; }
        public bool IsDENSHIChange { get; set; }

        /// <summary>帳票の一覧（区分ごとの根と、帳票 ID_KUBUN のノード）</summary>
        public TreeView Tree
        {
            get { return tree; }
        }

        /// <summary>OK ボタン</summary>
        public Button OKButton
        {
            get { return buttonOK; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            isLoading = true;
            tree.Nodes.Clear();
            // Only one of KESSAN or SYUSHI appears, depending on IsAoiro.
            AddKubun(IsAoiro ? "KESSAN" : "SYUSHI", IsAoiro ? "青色決算書" : "収支内訳書");
            AddKubun("KEISAN", "計算書・明細書");
            AddKubun("DENSHI", "電子申告");
            tree.ExpandAll();
            isLoading = false;
        }

        private void AddKubun(string kubun_, string caption_)
        {
            TreeNode root = tree.Nodes.Add(kubun_, caption_);
            // Top-level reports are those with a null or empty PARENT_ID.
            AddChildren(root.Nodes, kubun_, "", "");
        }

        private void AddChildren(TreeNodeCollection nodes_, string kubun_, string parentKubun_, string parentId_)
        {
            DataTable menu = dataSet.Tables["MainMenu"];
            // Top-level rows match on KUBUN. Child rows match on the parent's KUBUN and ID
            // instead, so a child may carry a different KUBUN of its own. Rows come out sorted by
            // SORT.
            string filter = "KUBUN = '" + kubun_ + "' AND ISNULL(PARENT_ID, '') = '" + parentId_.Replace("'", "''") + "'";
            if (parentId_ != "")
            {
                filter = "PARENT_KUBUN = '" + parentKubun_ + "' AND PARENT_ID = '" + parentId_.Replace("'", "''") + "'";
            }
            foreach (DataRow row in menu.Select(filter, "SORT"))
            {
                // Node key is ID and KUBUN joined by "_", e.g. ID "A01" with KUBUN "KEISAN" gives
                // "A01_KEISAN".
                TreeNode node = nodes_.Add(row["ID"] + "_" + row["KUBUN"], row["CAPTION"].ToString());
                node.Tag = row;
                // Setting Checked raises BeforeCheck and AfterCheck; isLoading keeps them from
                // cancelling it or writing it back.
                node.Checked = (bool)row["VISIBLE"];
                AddChildren(node.Nodes, row["KUBUN"].ToString(), row["KUBUN"].ToString(), row["ID"].ToString());
            }
        }

        private void tree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // 区分の根・選べない帳票・読取専用のデータは切り替えません
            DataRow row = e.Node.Tag as DataRow;
            // Root nodes have no Tag, so the user can never toggle them. Rows with ENABLED false
            // are also locked, and so is everything when IsReadOnly is true.
            if (!isLoading && (row == null || IsReadOnly || !(bool)row["ENABLED"]))
            {
                e.Cancel = true;
            }
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            DataRow row = (DataRow)e.Node.Tag;
            // The row gets the new state first, then ChildMenuSet is given the row's KUBUN, ID and
            // state to update dataSet.
            row["VISIBLE"] = e.Node.Checked;
            MenuEditPanel.ChildMenuSet(dataSet, row["KUBUN"].ToString(), row["ID"].ToString(), e.Node.Checked);
            // Guards the child updates so they do not reach AfterCheck again and are not cancelled
            // by BeforeCheck.
            isLoading = true;
            SetChildChecks(e.Node.Nodes);
            isLoading = false;
        }

        private static void SetChildChecks(TreeNodeCollection nodes_)
        {
            foreach (TreeNode node in nodes_)
            {
                // Every descendant is redrawn from its VISIBLE value, so the tree shows whatever
                // ChildMenuSet wrote to the table.
                node.Checked = (bool)((DataRow)node.Tag)["VISIBLE"];
                SetChildChecks(node.Nodes);
            }
        }

        /// <summary>区分の帳票の表示が元のメニューから変わったか</summary>
        private bool IsChange(string kubun_)
        {
            // A row that is missing from the original or has a different VISIBLE value counts as a
            // change. Because the comparison runs on OK, toggling a report off and back on counts
            // as no change.
            foreach (DataRow row in dataSet.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "'"))
            {
                DataRow[] old = original.Select("KUBUN = '" + kubun_ + "' AND ID = '" + row["ID"].ToString().Replace("'", "''") + "'");
                if (old.Length == 0 || (bool)old[0]["VISIBLE"] != (bool)row["VISIBLE"])
                {
                    return true;
                }
            }
            return false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            IsKESSANChange = IsChange("KESSAN");
            IsSYUSHIChange = IsChange("SYUSHI");
            IsKEISANChange = IsChange("KEISAN");
            // IsDENSHIChange has a public setter and is ORed here, so a true set by the caller
            // before OK stays true.
            IsDENSHIChange = IsDENSHIChange || IsChange("DENSHI");
            DialogResult = DialogResult.OK;
        }
    }
}
