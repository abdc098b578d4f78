using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 白紙印刷：選択中の帳票から選んだものを、白紙に項目名とデータで印刷します。
    /// </summary>
    public class PrintHakushiDialog : PrintSelectDialog
    {
        // 白紙印刷できる帳票（帳票メニューの順）。子を持つ帳票は最初の子のIDで、PrintShotoku.Load が文書全体を作る。
        // KOA080 は第一表、KOS022 は KOS021 の文書に入る。
        private static readonly string[] Forms = {
            ID.KKIHON, ID.KZDAIS, ID.KZTMP1, ID.KZTMP2, ID.KOA011, ID.KOA012, ID.KOA013, ID.KOA021, ID.KOA022, ID.KOA023,
            ID.KOA024, ID.KOA025, ID.KOA026, ID.KOA027, ID.KOA028, ID.KOA128, ID.KOA029, ID.KOA211, ID.KOA241, ID.KOA221,
            ID.KOA111, ID.KOA121, ID.KOA131, ID.KOB060, ID.KOB560, ID.KOB050, ID.KOB010, ID.KOB131, ID.KOB200, ID.KOB920,
            ID.KOB930, ID.KOB100, ID.KOC081, ID.KOC111, ID.KOA090, ID.KOA070, ID.KOC050, ID.KOC051, ID.KOC052, ID.KOS021,
            ID.KOB550, ID.KOA050, ID.KOA055, ID.KOB071, ID.KOC020, ID.KOC021, ID.KOC022, "DKIHON", ID.TEA060, ID.KOE010,
            ID.KOE020, ID.KOE030, ID.KOE040, ID.KOE050, ID.KOE060, ID.KOE070, ID.KOE080, ID.KOE090, ID.KOE100, ID.KOE999,
            ID.KOF010, ID.KOF020, ID.KOF030, ID.HSZ900 };

        public PrintHakushiDialog()
        {
            this.Text = "白紙印刷";
        }

        // 帳票メニューで表示している帳票
        protected override void Fill()
        {
            foreach (string id in Forms)
            {
                // Only forms that have a main-menu row with VISIBLE true are listed. IDs with no
                // row are skipped.
                DataRow[] dr = this.DataManager.T.Tables[TD.MainMenu].Select(string.Format("ID = '{0}'", id));
                if (dr.Length > 0 && (bool)dr[0]["VISIBLE"])
                {
                    PrintClass pc = PrintShotoku.Load(id, this.DataManager);
                    // Uses the document name when Load gives one other than the ID. Otherwise it
                    // uses the menu caption.
                    this.Add(pc.DocumentName != id ? pc.DocumentName : dr[0]["CAPTION"].ToString(), pc);
                }
            }
        }

        protected override List<PrintDocument> Documents(List<object> tags_)
        {
            // All ticked forms are merged into one Hakushi document, in list order, so they go out
            // as a single print job.
            HandDocument doc = new HandDocument();
            doc.PrintMode = PrintMode.Hakushi;
            doc.DocumentName = this.Text;
            foreach (PrintClass pc in tags_)
            {
                doc.DrawClassList.AddRange(pc.DrawClasses);
            }
            return new List<PrintDocument>(new PrintDocument[] { doc });
        }
    }
}
