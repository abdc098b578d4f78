/*
 * Prints every DrawClass in the list in order, one page per OnPrintPage call. OnBeginPrint resets
 * the position, gives each form a PrinterConfig for the current mode, sets it to page 1 and,
 * except for previews, shows a progress dialog sized to the total page count. OnPrintPage advances
 * the current form's CurPageNo up to its MaxPageNo, then moves to the next form and skips forms
 * with fewer than one page. OnEndPrint turns a Cancel click into e.Cancel and closes the dialog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷の種類。位置調整は種類ごとに保存する。
    /// </summary>
    public enum PrintMode
    {
        /// <summary>プレビュー</summary>
        Preview,
        /// <summary>白紙に項目名とデータを印刷</summary>
        Hakushi,
        /// <summary>OCR 用紙にデータのみ</summary>
        OCR,
        /// <summary>A3 の OCR 用紙に２帳票（A3Document）</summary>
        Postcard1,
    }

    /// <summary>
    /// DrawClassList の帳票を順に、各帳票の MaxPageNo 頁ずつ印刷する文書です。
    /// </summary>
    public class HandDocument : PrintDocument
    {
        private PrintMode printMode = PrintMode.Preview;
        private List<DrawClass> drawClassList = new List<DrawClass>();
        private HandPrintingDialog printingDlg;
        /// <summary>
        /// The form now printing; reset at each begin, so the same document can be printed again.
        /// </summary>
        private int index;
        private bool isAbort;

        public PrintMode PrintMode
        {
            get { return printMode; }
            set { printMode = value; }
        }

        public List<DrawClass> DrawClassList
        {
            get { return drawClassList; }
        }

        // 印刷開始時設定
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            index = 0;
            isAbort = false;
            int pages = 0;
            // The page total is the sum of MaxPageNo and becomes the dialog's maximum.
            foreach (DrawClass dc in drawClassList)
            {
                // Position adjustment is chosen by print mode.
                dc.Config = new PrinterConfig(printMode);
                dc.PrintAction = e.PrintAction;
                dc.TargetFlags = 0;
                dc.CurPageNo = 1;
                pages += dc.MaxPageNo;
            }
            // The preview window shows its own progress; printing gets a dialog with Cancel.
            if (e.PrintAction != PrintAction.PrintToPreview)
            {
                printingDlg = new HandPrintingDialog();
                printingDlg.PrintAction = e.PrintAction;
                printingDlg.StartValue = 0;
                printingDlg.EndValue = pages;
                printingDlg.Caption = DocumentName;
                printingDlg.Show();
            }
        }

        // 印刷時：次の（帳票, 頁）を１頁描く
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            while (index < drawClassList.Count && drawClassList[index].MaxPageNo < 1) index++;
            if (index < drawClassList.Count)
            {
                DrawClass dc = drawClassList[index];
                // The origin comes only from the PrinterConfig adjustment.
                dc.Margin = new PointF(0, 0);
                // OCR and two-up A3 sheets print data only, without labels.
                dc.Draw(e.Graphics, printMode == PrintMode.OCR || printMode == PrintMode.Postcard1 ? DrawClass.DataOnly : 0);
                if (dc.CurPageNo < dc.MaxPageNo)
                {
                    dc.CurPageNo++;
                }
                else
                {
                    index++;
                    while (index < drawClassList.Count && drawClassList[index].MaxPageNo < 1) index++;
                }
            }
            // DoEvents lets a Cancel click be handled between pages, and the flag is read right
            // after.
            if (printingDlg != null)
            {
                printingDlg.Value++;
                Application.DoEvents();
                isAbort = printingDlg.IsCancel;
            }
            // Stops after a cancel or after the last form. With an empty list, the single call
            // draws nothing and ends the job.
            e.HasMorePages = !isAbort && index < drawClassList.Count;
        }

        // 印刷終了時：取消なら e.Cancel
        protected override void OnEndPrint(PrintEventArgs e)
        {
            if (isAbort)
            {
                e.Cancel = true;
            }
            if (printingDlg != null)
            {
                printingDlg.Close();
                printingDlg = null;
            }
            base.OnEndPrint(e);
        }
    }
}
