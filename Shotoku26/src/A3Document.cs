/*
 * Prints the first two DrawClass entries of DrawClassList together on one page, both drawn in
 * millimetres, with the second shifted 210.820 mm down from the first. OnBeginPrint opens a
 * progress dialog and configures both entries. OnPrintPage draws them and records a cancel.
 * OnEndPrint turns that cancel into e.Cancel and closes the dialog. DrawClassList must hold at
 * least two DrawClass objects before printing starts.
 */
using System.Collections;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
    class A3Document : PrintDocument
    {
        ArrayList _drawClasslist;
        private bool isAbort;
        public bool IsAbort
        {
            get { return isAbort; }
            set { isAbort = value; }
        }
        public ArrayList DrawClassList
        {
            get { return _drawClasslist; }
        }
        public HandPrintingDialog PrintingDlg = new HandPrintingDialog();
        
        public A3Document()
        {
            // StandardPrintController prints without the framework's own status window, so
            // PrintingDlg is the only progress display.
            this.PrintController = new StandardPrintController();
            this._drawClasslist = new ArrayList();
        }

        public void Dispose()
        {
            this.PrintingDlg.Close();
        }

        // 印刷開始時設定
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            this.IsAbort = false;
            // Each print run gets a fresh dialog in place of the one from the field initializer,
            // and EndValue 2 matches the two entries drawn.
            this.PrintingDlg = new HandPrintingDialog();
            PrintingDlg.PrintAction = e.PrintAction;
            PrintingDlg.StartValue = 0;
            PrintingDlg.EndValue = 2;

            
            PrintingDlg.Caption = ((DrawClass)DrawClassList[0]).DocumentName;

            PrintingDlg.Show();

            for (int i = 0; i < 2; i++)
            {
                ((DrawClass)this.DrawClassList[i]).Config = new PrinterConfig(PrintMode.Postcard1);
                // Only the second entry takes its PrinterAdjust from PrinterAdjust2.
                if (i > 0)
                {
                    ((DrawClass)DrawClassList[i]).Config.PrinterAdjust = ((DrawClass)this.DrawClassList[i]).Config.PrinterAdjust2;
                }
                ((DrawClass)this.DrawClassList[i]).PrintAction = e.PrintAction;
                ((DrawClass)this.DrawClassList[i]).TargetFlags = 0;
            }

        }

        // 印刷時
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

                              
            {
                //1枚目
                ((DrawClass)DrawClassList[0]).Margin = new PointF(0, 0);
                ((DrawClass)DrawClassList[0]).Draw(e.Graphics, 8);
                // DoEvents lets the dialog process a Cancel click between the two drawings, and
                // the IsCancel check below reads that click.
                Application.DoEvents();

                //2枚目
                if (!PrintingDlg.IsCancel)
                {

                    ((DrawClass)DrawClassList[1]).Margin = new PointF(0, 210.820f);
                    ((DrawClass)DrawClassList[1]).Draw(e.Graphics, 8);
                    Application.DoEvents();

                }
            }

            // Both entries fit on one page, so printing always ends after this call.
            e.HasMorePages = false;

            if (PrintingDlg.IsCancel)
            {
                this.IsAbort = true;
            }
        }

        // 印刷終了時に
        protected override void OnEndPrint(PrintEventArgs e)
        {
            if (this.IsAbort)
            {
                // Reports the cancel recorded in OnPrintPage through e.Cancel before the dialog
                // closes.
                e.Cancel = true;
            }
            PrintingDlg.Close();

            base.OnEndPrint(e);
        }
    }
}
