/*
 * Lets the user tick which sheets to print, then prints them. Setting DataManager clears the list,
 * lets the derived Fill add entries through Add, and ticks every entry. Print collects the Tag of
 * each ticked entry in list order and passes them to the derived Documents. It then prints each
 * returned document, applying PrintController when it is set. The Print button is enabled only
 * while at least one entry is ticked; an exception while printing is shown as message M64 and
 * leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 印刷する帳票を選んで印刷する画面の共通部分です。DataManager を設定すると一覧を作ります（派生クラスの Fill）。
    /// 何も選んでいなければ「印刷」は押せず、印刷もしません。
    /// </summary>
    public class PrintSelectDialog : FormBase
    {
        private DataManager dataManager;
        internal CheckedListBox listSheets = new CheckedListBox();
        internal Button buttonPrint = new Button();
        /// <summary>印刷に使う PrintController（null なら各文書の既定）</summary>
        internal PrintController PrintController;

        public PrintSelectDialog()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 400);
            this.listSheets.SetBounds(12, 12, 396, 340);
            this.listSheets.CheckOnClick = true;
            this.listSheets.ItemCheck += delegate(object sender, ItemCheckEventArgs e)
            {
                // ItemCheck fires before CheckedItems changes, so the count is adjusted by the
                // pending change: with one entry ticked and being unticked, 1 - 1 = 0 disables the
                // button.
                this.buttonPrint.Enabled = this.listSheets.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : -1) > 0;
            };
            this.buttonPrint.SetBounds(236, 362, 80, 26);
            this.buttonPrint.Text = "印刷";
            this.buttonPrint.Enabled = false;
            this.buttonPrint.Click += delegate(object sender, EventArgs e)
            {
                // 印刷の失敗は PrintShotoku と同じく M64 で知らせる
                try
                {
                    this.Print();
                    // Reached only if every document printed without throwing; it closes the modal
                    // dialog with OK.
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // The exception is wrapped only to obtain its detail text for the message.
                    LambdaException lex = new LambdaException("", ex);
                    this.dataManager.MessageMan.MessageShow("M64", lex.GetExceptionDetailString());
                }
            };
            Button close = new Button();
            close.SetBounds(328, 362, 80, 26);
            close.Text = "閉じる";
            close.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.listSheets, this.buttonPrint, close });
            this.CancelButton = close;
        }

        public DataManager DataManager
        {
            get { return this.dataManager; }
            set
            {
                this.dataManager = value;
                this.listSheets.Items.Clear();
                this.Fill();
                for (int i = 0; i < this.listSheets.Items.Count; i++)
                {
                    // Each tick fires ItemCheck, so the Print button becomes enabled as soon as
                    // Fill has added at least one entry.
                    this.listSheets.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>メイン画面（この画面の親）。一覧はメイン画面の帳票メニューに合わせて作り直します</summary>
        public FormMain MainForm
        {
            set
            {
                this.Owner = value;
                // Rebuilds the list once Owner is set, so whether MainForm is set before or after
                // DataManager, the final list is built with the owner in place.
                if (this.dataManager != null) this.DataManager = this.dataManager;
            }
        }

        /// <summary>一覧に印刷できる帳票を加えます。</summary>
        protected virtual void Fill() { }

        /// <summary>選んだ帳票（Tag）から印刷する文書を作ります。</summary>
        protected virtual List<PrintDocument> Documents(List<object> tags_)
        {
            // The base class returns no documents, so Print prints nothing unless a derived class
            // overrides this.
            return new List<PrintDocument>();
        }

        protected void Add(string text_, object tag_)
        {
            this.listSheets.Items.Add(new Item(text_, tag_));
        }

        /// <summary>
        /// 選んだ帳票を印刷します。選んでいなければ何もしません。
        /// </summary>
        internal void Print()
        {
            List<object> tags = new List<object>();
            foreach (Item item in this.listSheets.CheckedItems)
            {
                tags.Add(item.Tag);
            }
            // With nothing ticked, Documents is never called.
            if (tags.Count == 0)
            {
                return;
            }
            // Documents print one at a time; if one throws, those before it are already printed
            // and the rest are skipped.
            foreach (PrintDocument doc in this.Documents(tags))
            {
                if (this.PrintController != null)
                {
                    doc.PrintController = this.PrintController;
                }
                doc.Print();
            }
        }

        private class Item
        {
            private string text;
            public object Tag;
            public Item(string text_, object tag_) { this.text = text_; this.Tag = tag_; }
            public override string ToString() { return this.text; }
        }
    }
}
