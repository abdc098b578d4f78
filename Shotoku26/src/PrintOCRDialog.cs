using System.Collections.Generic;
using System.Drawing.Printing;
using Hand.Fendevio.Lambda.Print;
using Infragistics.Win.UltraWinTree;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書・決算書などの印刷（OCR 用紙などにデータのみ）。ツールのキーが印刷する帳票の組を決め、
    /// その中で印刷できる帳票（PrintShotoku.IsEnabled）を一覧にします。A3印刷は２帳票を１枚に印刷します（A3Document）。
    /// </summary>
    public class PrintOCRDialog : PrintSelectDialog
    {
        private string key;

        public PrintOCRDialog(string key_)
        {
            this.key = key_;
            // The key is also the title. It must match the case labels exactly, and "A3印刷" also
            // selects the paired printing in Documents.
            this.Text = key_;
        }

        // キーごとの帳票の組（PrintShotoku.Load に渡すID。組の帳票は Load が並べる）
        private string[] Forms()
        {
            switch (this.key)
            {
                case "申告書印刷":
                    return new string[] { ID.KOA011, ID.KOA012, ID.KOA013, ID.KOA021, ID.KOA022, ID.KOA023, ID.KOA024,
                        ID.KOA025, ID.KOA026, ID.KOA027, ID.KOA028, ID.KOA128, ID.KOA029, ID.KOP021 };
                case "A3印刷":
                case "A4印刷":
                    // A3 and A4 list the same forms; only Documents treats them differently.
                    return new string[] { ID.KOA211, ID.KOA241, ID.KOA221 };
                case "収支内訳書印刷":
                    return new string[] { ID.KOA111, ID.KOA121, ID.KOA131 };
                case "住宅借入金計算書印刷":
                    return new string[] { ID.KOB131 };
                case "国外財産調書合計表印刷":
                    return new string[] { ID.HSZ900 };
            }
            // An unknown key lists nothing, so 印刷 stays disabled.
            return new string[0];
        }

        protected override void Fill()
        {
            List<string> listed = new List<string>();
            foreach (string id in this.Forms())
            {
                PrintClass pc = PrintShotoku.Load(id, this.DataManager);
                foreach (DrawClass dc in pc.DrawClasses)
                {
                    // Several IDs can load the same set of sheets, so each sheet ID is listed
                    // once, at its first occurrence.
                    if (!listed.Contains(dc.ID) && this.IsShown(id, dc.ID) && PrintShotoku.IsEnabled(dc.ID, this.DataManager))
                    {
                        listed.Add(dc.ID);
                        string caption = PrintSheets.MenuCaption(this.DataManager, dc.ID);
                        // Text is "ID document name", plus the menu caption only when it differs
                        // from the document name.
                        this.Add(dc.ID + " " + pc.DocumentName + (caption != null && caption != pc.DocumentName ? " " + caption : ""), dc);
                    }
                }
            }
        }

        /// <summary>
        /// 申告書の帳票は、メイン画面の帳票メニューのツリーが表示しているもの（FormMain.SetMenuList）だけです。
        /// ツリーに無い控用などは、組の帳票（form_）に従います。
        /// </summary>
        private bool IsShown(string form_, string sheet_)
        {
            FormMain main = this.Owner as FormMain;
            // Looks up the sheet's node first, then the form's. With no FormMain owner, or no
            // node, the sheet is shown.
            UltraTreeNode node = main == null ? null : main.TreeTyohyo.GetNodeByKey(sheet_ + "_SINKOKU") ?? main.TreeTyohyo.GetNodeByKey(form_ + "_SINKOKU");
            return node == null || node.Visible;
        }

        protected override List<PrintDocument> Documents(List<object> tags_)
        {
            List<PrintDocument> docs = new List<PrintDocument>();
            // Pairs go onto one A3 sheet each in ticked order. Five ticked give two A3 documents
            // plus the fifth alone in Postcard1 mode.
            if (this.key == "A3印刷")
            {
                // ２帳票ずつ１枚に。残った１帳票はそれだけで印刷する
                for (int i = 0; i + 1 < tags_.Count; i += 2)
                {
                    A3Document a3 = new A3Document();
                    // The pair's document takes the first sheet's name.
                    a3.DocumentName = ((DrawClass)tags_[i]).DocumentName;
                    // The last matching size wins. If none matches, the printer's default paper is
                    // kept.
                    foreach (PaperSize size in a3.PrinterSettings.PaperSizes)
                    {
                        // Mono（CUPS）では ISO の用紙の Kind が Custom なので名前でも探す
                        if (size.Kind == PaperKind.A3 || size.PaperName == "A3")
                        {
                            a3.DefaultPageSettings.PaperSize = size;
                        }
                    }
                    a3.DrawClassList.Add(tags_[i]);
                    a3.DrawClassList.Add(tags_[i + 1]);
                    docs.Add(a3);
                }
                if (tags_.Count % 2 == 1)
                {
                    docs.Add(this.Document(PrintMode.Postcard1, tags_.GetRange(tags_.Count - 1, 1)));
                }
                return docs;
            }
            docs.Add(this.Document(PrintMode.OCR, tags_));
            return docs;
        }

        private HandDocument Document(PrintMode mode_, List<object> tags_)
        {
            HandDocument doc = new HandDocument();
            doc.PrintMode = mode_;
            // OCR and Postcard1 documents are named after the dialog title, not after a form.
            doc.DocumentName = this.Text;
            foreach (DrawClass dc in tags_)
            {
                doc.DrawClassList.Add(dc);
            }
            return doc;
        }
    }
}
