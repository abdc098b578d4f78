using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 印刷プレビューの画面です。文書の頁を１頁ずつ表示し、ここから印刷できます。
    /// Option2 が true なら、その帳票の印字設定を開くボタンを出します（設定後に頁を作り直します）。
    /// </summary>
    public class PrintPreviewDialog : FormBase
    {
        private PrintDocument document;
        /// <summary>
        /// Starts empty, so ShowPage ignores page moves before a document is set.
        /// </summary>
        private PreviewPageInfo[] pages = new PreviewPageInfo[0];
        private int pageIndex;
        private FormMain mainForm;
        private PictureBox picture = new PictureBox();
        private ToolStripButton buttonInji = new ToolStripButton("印字設定");
        private ToolStripLabel labelPage = new ToolStripLabel();

        public PrintPreviewDialog()
        {
            this.Text = "印刷プレビュー";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(640, 860);
            this.picture.Dock = DockStyle.Fill;
            this.picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.picture.BackColor = SystemColors.AppWorkspace;
            this.buttonInji.Visible = false;
            this.buttonInji.Click += delegate(object sender, EventArgs e) { this.Inji(); };

            ToolStrip tool = new ToolStrip();
            tool.Items.Add(new ToolStripButton("印刷", null, delegate(object sender, EventArgs e) { this.PrintPages(); }));
            tool.Items.Add(this.buttonInji);
            tool.Items.Add(new ToolStripSeparator());
            tool.Items.Add(new ToolStripButton("前頁", null, delegate(object sender, EventArgs e) { this.ShowPage(this.pageIndex - 1); }));
            tool.Items.Add(this.labelPage);
            tool.Items.Add(new ToolStripButton("次頁", null, delegate(object sender, EventArgs e) { this.ShowPage(this.pageIndex + 1); }));
            tool.Items.Add(new ToolStripSeparator());
            tool.Items.Add(new ToolStripButton("閉じる", null, delegate(object sender, EventArgs e) { this.Close(); }));
            this.Controls.Add(this.picture);
            this.Controls.Add(tool);
        }

        /// <summary>帳票ID（印字設定の画面を選ぶ）</summary>
        public string ID { get; set; }
        public DataManager DataManager { get; set; }
        public MessageManager MessageMan { get; set; }
        public bool Option1 { get; set; }
        public bool Option2
        {
            get { return this.buttonInji.Visible; }
            set { this.buttonInji.Visible = value; }
        }
        public bool Option3 { get; set; }
        public FormMain MainForm
        {
            set { this.mainForm = value; }
        }

        /// <summary>
        /// 表示する文書です。設定した時に全頁を作ります（作れなければ例外）。
        /// </summary>
        public PrintDocument Document
        {
            get { return this.document; }
            set
            {
                // value must not be null, because DocumentName is read next. Rendering exceptions
                // reach the caller of the setter.
                this.document = value;
                this.Text = "印刷プレビュー - " + value.DocumentName;
                this.MakePages();
            }
        }

        /// <summary>作った頁</summary>
        internal PreviewPageInfo[] Pages
        {
            get { return this.pages; }
        }

        private void MakePages()
        {
            PreviewPrintController controller = new PreviewPrintController();
            this.document.PrintController = controller;
            // With PreviewPrintController, Print renders the pages to images and sends nothing to
            // a printer.
            this.document.Print();
            this.pages = controller.GetPreviewPageInfo();
            // Keeps the current page after re-rendering, or moves to the last page if there are
            // now fewer. With zero pages the index is -1 and nothing changes.
            this.ShowPage(Math.Min(this.pageIndex, this.pages.Length - 1));
        }

        private void ShowPage(int index_)
        {
            // Ignores 前頁 on the first page and 次頁 on the last.
            if (index_ < 0 || index_ >= this.pages.Length)
            {
                return;
            }
            this.pageIndex = index_;
            this.picture.Image = this.pages[index_].Image;
            this.labelPage.Text = string.Format("{0} / {1}", index_ + 1, this.pages.Length);
        }

        // プリンタを選んで印刷する
        private void PrintPages()
        {
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = this.document;
                dlg.UseEXDialog = true;
                // Cancel prints nothing. The dialog writes the chosen printer into the document's
                // PrinterSettings.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            try
            {
                // Replaces the preview controller; otherwise Print would render to images again.
                this.document.PrintController = new StandardPrintController();
                this.document.Print();
            }
            catch (Exception ex)
            {
                // Failures are shown as M64 rather than thrown, so MessageMan must be set before
                // printing.
                LambdaException lex = new LambdaException("", ex);
                this.MessageMan.MessageShow("M64", lex.GetExceptionDetailString());
            }
        }

        // 帳票の印字設定（申告書 KOA0xx、決算書 KOA2xx、収支内訳書 KOA1xx、他は計算書）を開き、変われば頁を作り直す
        private void Inji()
        {
            Dialog_Inji dlg;
            // KOA0 must be tested before KOA, since every KOA ID matches the broader prefix.
            if (this.ID.StartsWith("KOA0"))
            {
                dlg = new Dialog_SINKOKU(this.DataManager) { MainForm = this.mainForm };
            }
            else if (this.ID.StartsWith("KOA"))
            {
                dlg = new Dialog_KESSAN(this.DataManager);
                // KOA2 is 青色決算書; any other KOA ID here gets 収支内訳書.
                dlg.Text = this.ID.StartsWith("KOA2") ? "青色決算書" : "収支内訳書";
            }
            else
            {
                // ID must have at least 6 characters. A suffix is dropped, so "KOB131_1" gives
                // "KOB131".
                dlg = new Dialog_KEISAN(this.DataManager, this.ID.Substring(0, 6));
            }
            using (dlg)
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Pages are rebuilt only when the settings were confirmed with OK.
                    this.MakePages();
                }
            }
        }
    }
}
