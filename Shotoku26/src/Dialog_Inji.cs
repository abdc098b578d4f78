using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 印字設定の画面の共通部分です。印字フラグ（"1" 印字する、"0" しない）ごとのチェックボックスを並べ、
    /// ＯＫで変わったフラグを DataManager に書きます（描画クラスが印刷時に読みます）。
    /// </summary>
    public class Dialog_Inji : FormBase
    {
        private DataManager dataManager;
        private CheckBox[] boxes;

        public Dialog_Inji(DataManager dm_, string[] fields_, string[] labels_)
        {
            this.dataManager = dm_;
            this.Text = "印字設定";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.boxes = new CheckBox[fields_.Length];
            for (int i = 0; i < fields_.Length; i++)
            {
                this.boxes[i] = new CheckBox();
                this.boxes[i].Name = fields_[i];
                this.boxes[i].Text = labels_[i];
                this.boxes[i].SetBounds(16, 12 + i * 24, 260, 22);
                this.boxes[i].Checked = dm_[fields_[i]].I != 0;
                this.Controls.Add(this.boxes[i]);
            }
            int bottom = 20 + fields_.Length * 24;
            this.ClientSize = new Size(292, bottom + 40);

            Button ok = new Button();
            ok.Name = "buttonOK";
            ok.Text = "ＯＫ";
            ok.SetBounds(112, bottom, 80, 26);
            ok.DialogResult = DialogResult.OK;
            ok.Click += new EventHandler(this.buttonOK_Click);
            Button cancel = new Button();
            cancel.Text = "キャンセル";
            cancel.SetBounds(200, bottom, 80, 26);
            cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        // 変わったフラグだけを書く（データの更新として記録される）
        private void buttonOK_Click(object sender, EventArgs e)
        {
            foreach (CheckBox box in this.boxes)
            {
                if ((this.dataManager[box.Name].I != 0) != box.Checked)
                {
                    this.dataManager[box.Name].SC = box.Checked ? "1" : "0";
                }
            }
        }

        /// <summary>
        /// 印字フラグの項目名（TAG_T_1_1_1 ～ TAG_T_1_1_n）です。
        /// </summary>
        protected static string[] Fields(string tag_, int count_)
        {
            string[] fields = new string[count_];
            for (int i = 0; i < count_; i++)
            {
                fields[i] = string.Format("{0}_T_1_1_{1}", tag_, i + 1);
            }
            return fields;
        }
    }

    /// <summary>
    /// 申告書の印字設定（KOF001 の印字フラグ）。
    /// </summary>
    public class Dialog_SINKOKU : Dialog_Inji
    {
        public Dialog_SINKOKU(DataManager dm_) : base(dm_, Fields("KOF001", 15), Fields("KOF001", 15))
        {
            this.Text = "印字設定（申告書）";
        }

        /// <summary>メイン画面（この画面の親）</summary>
        public FormMain MainForm
        {
            set { this.Owner = value; }
        }
    }

    /// <summary>
    /// 青色決算書・収支内訳書の印字設定（KOF002 の印字フラグ）。題名は呼出元が決めます。
    /// </summary>
    public class Dialog_KESSAN : Dialog_Inji
    {
        public Dialog_KESSAN(DataManager dm_) : base(dm_, Fields("KOF002", 4), Fields("KOF002", 4)) { }
    }

    /// <summary>
    /// 計算書・内訳書の印字設定（KOF003：税理士の氏名・住所・電話番号を印字するか）。
    /// </summary>
    public class Dialog_KEISAN : Dialog_Inji
    {
        public Dialog_KEISAN(DataManager dm_, string id_)
            : base(dm_, Fields("KOF003", 3), new string[] { "税理士の氏名を印字する", "税理士の住所を印字する", "税理士の電話番号を印字する" })
        {
            this.Text = string.Format("印字設定（{0}）", PrintSheets.MenuCaption(dm_, id_) ?? id_);
        }
    }
}
