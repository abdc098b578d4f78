/*
 * Drives the program's print paths on a DataManager built from the program's embedded schema and
 * menu. Results are judged by page counts and by hashes of preview page images. Preview opens
 * PrintShotoku's preview while a timer grabs the dialog's page images and closes it. Ink reduces
 * an image to a hash, so two renderings can be compared for equality. Print ticks the wanted
 * sheets in a selection dialog and prints through a controller that counts pages and records the
 * paper of the last page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shotoku26;
using Xunit;
using PrintPreviewDialog = Hand.Fendevio.Shotoku26.PrintPreviewDialog;

namespace Shotoku26.Tests
{
    /// <summary>
    /// 印刷の仕事（プレビュー、白紙印刷、申告書印刷、A3印刷、印字設定）。頁はプレビューの画像で数え、比べる
    /// （Mono はプレビューにもプリンタを要る：CUPS のプリンタがあること）
    /// </summary>
    [Collection("WinForms")]
    public class PrintJobTests
    {
        /// <summary>
        /// The schema and menu come from the program assembly's embedded resources.
        /// </summary>
        private static DataManager NewData()
        {
            DataManager D = new DataManager();
            System.Reflection.Assembly asm = typeof(PrintPreviewDialog).Assembly;
            using (Stream s = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku26.Shotoku2014.xsd")) D.T.ReadXmlSchema(s);
            MainMenuDataSet menu = new MainMenuDataSet();
            using (Stream s = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku26.MenuData.xml")) menu.ReadXml(s);
            // The menu table is copied because a DataTable that already belongs to one DataSet
            // cannot be added to another.
            D.T.Tables.Add(menu.Tables["MainMenu"].Copy());
            return D;
        }

        private static void Visible(DataManager D, string filter, bool visible)
        {
            // This sets the VISIBLE column of each menu row matching the filter, so the print
            // dialogs offer or drop those forms.
            foreach (DataRow r in D.T.Tables["MainMenu"].Select(filter)) r["VISIBLE"] = visible;
        }

        // 印刷プレビューを開き、作られた頁を受け取って閉じる
        private static Image[] Preview(DataManager D, string id)
        {
            // pages stays null if no preview dialog becomes visible.
            Image[] pages = null;
            using (Timer t = new Timer { Interval = 50 })
            {
                // The timer runs on the UI thread, so its ticks can find the dialog while Preview
                // is running. It stops on the first visible dialog, so later ticks do not touch a
                // closed one.
                t.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        PrintPreviewDialog dlg = f as PrintPreviewDialog;
                        if (dlg != null && dlg.Visible)
                        {
                            t.Stop();
                            // The page images are copied out before Close.
                            pages = Array.ConvertAll(dlg.Pages, p => p.Image);
                            dlg.Close();
                            return;
                        }
                    }
                };
                t.Start();
                new PrintShotoku(D).Preview(id, -1);
            }
            return pages;
        }

        private static string Ink(Image image)
        {
            using (Bitmap bmp = new Bitmap(image))
            using (MemoryStream m = new MemoryStream())
            {
                // Redrawing into a fresh Bitmap and saving as BMP gives raw pixel bytes. Equal
                // pixels give equal hashes, so only equality can be tested, not how far two images
                // differ.
                bmp.Save(m, ImageFormat.Bmp);
                return Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(m.ToArray()));
            }
        }

        /// <summary>
        /// This controller keeps the preview behaviour of its base and counts each page that ends.
        /// </summary>
        private class Pages : PreviewPrintController
        {
            public int Count;
            // 最後に印刷した頁の用紙
            public static string Paper;
            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e) { base.OnEndPage(document, e); Count++; Paper = e.PageSettings.PaperSize.PaperName; }
        }

        private static int Print(PrintSelectDialog dlg, params string[] keep)
        {
            // A sheet stays ticked if its list text starts with any of the given prefixes. With no
            // prefixes, every sheet is unticked.
            for (int i = 0; i < dlg.listSheets.Items.Count; i++)
                dlg.listSheets.SetItemChecked(i, Array.Exists(keep, k => dlg.listSheets.Items[i].ToString().StartsWith(k)));
            Pages pages = new Pages();
            dlg.PrintController = pages;
            dlg.Print();
            return pages.Count;
        }

        [Fact]
        public void プレビュー_KOC050は値を４枚で()
        {
            DataManager D = NewData();
            // An empty-data rendering serves as the baseline. The value must change the first
            // page's hash.
            string blank = Ink(Preview(D, "KOC050")[0]);
            D["KOC050_T_10_6_1"].SS = "1234567";
            Image[] pages = Preview(D, "KOC050");
            Assert.Equal(4, pages.Length);
            Assert.NotEqual(blank, Ink(pages[0]));
        }

        [Fact]
        public void 白紙印刷_２帳票の頁()
        {
            DataManager D = NewData();
            // KOS021 must be visible for its sheets to appear in the white-paper list.
            Visible(D, "ID = 'KOS021'", true);
            using (PrintHakushiDialog dlg = new PrintHakushiDialog())
            {
                dlg.DataManager = D;
                // 基本情報１枚と雑損失の計算書２枚
                Assert.Equal(3, Print(dlg, "基本情報", "雑損失の金額の計算書"));
            }
        }

        [Fact]
        public void A3印刷_２帳票を１枚に()
        {
            using (PrintOCRDialog dlg = new PrintOCRDialog("A3印刷"))
            {
                dlg.DataManager = NewData();
                // KOA211 and KOA212 go onto one page, and the page's paper is read from the static
                // Paper.
                Assert.Equal(1, Print(dlg, "KOA211", "KOA212"));
                Assert.Equal("A3", Pages.Paper);
            }
        }

        // 国外財産調書は明細表（HSZ90013）を１頁15行で次葉に送り、合計表に合計を印字する
        [Fact]
        public void 国外財産調書_次葉と合計表()
        {
            DataManager D = NewData();
            // Without rows, index 1 is the empty 合計表. With the 15 land rows, the 合計表 moves to
            // index 2, where its totals must change the hash.
            string blank = Ink(Preview(D, "HSZ900")[1]);
            for (int i = 1; i <= 15; i++) D.T.Tables["HSZ9001"].Rows.Add(i, "宅地", "事業用");
            foreach (DataRow r in D.T.Tables["HSZ9001"].Rows) r["C8"] = 1000000M;
            // Calculate fills in the totals that the report and the 合計表 print.
            new CalculateHSZ900().Calculate(D, EventArgs.Empty);
            // 土地15行と土地計の16行で調書２頁、合計表１頁
            Image[] pages = Preview(D, "HSZ900");
            Assert.Equal(3, pages.Length);
            Assert.NotEqual(blank, Ink(pages[2]));
        }

        [Fact]
        public void 長い文字は小さくして全部を印字()
        {
            DataManager D = NewData();
            D["KKIHON_T_1_5_1"].SS = "東京都千代田区霞が関";
            // The shorter address gives the baseline. The longer one must render differently
            // instead of being cut to the same image.
            string cut = Ink(Preview(D, "KKIHON")[0]);
            D["KKIHON_T_1_5_1"].SS = "東京都千代田区霞が関３－１－１";
            Assert.NotEqual(cut, Ink(Preview(D, "KKIHON")[0]));
        }

        [Fact]
        public void 印字設定_税理士氏名を印字しない()
        {
            DataManager D = NewData();
            // All three print flags start on, and the rendering with the tax accountant's name is
            // kept as on.
            for (int i = 1; i <= 3; i++) D["KOF003_T_1_1_" + i].SS = "1";
            D["KZKIHO_T_1_1_3"].SS = "税理士 太郎";
            string on = Ink(Preview(D, "KOC050")[0]);
            using (Dialog_KEISAN dlg = new Dialog_KEISAN(D, "KOC050"))
            {
                dlg.Show();
                ((CheckBox)dlg.Controls.Find("KOF003_T_1_1_1", true)[0]).Checked = false;
                ((Button)dlg.Controls.Find("buttonOK", true)[0]).PerformClick();
            }
            // Clearing the check box and pressing OK writes 0 back to the data.
            Assert.Equal(0, D["KOF003_T_1_1_1"].I);
            string off = Ink(Preview(D, "KOC050")[0]);
            // With the flag off, changing the name must not change the page. This shows that the
            // name is no longer printed.
            D["KZKIHO_T_1_1_3"].SS = "別名 次郎";
            Assert.NotEqual(on, off);
            Assert.Equal(off, Ink(Preview(D, "KOC050")[0]));
        }

        [Fact]
        public void 誤り_帳票を選ばずに印刷()
        {
            using (PrintOCRDialog dlg = new PrintOCRDialog("申告書印刷"))
            {
                dlg.DataManager = NewData();
                // With nothing ticked, no page is printed and the print button stays disabled.
                Assert.Equal(0, Print(dlg));
                Assert.False(dlg.buttonPrint.Enabled);
            }
        }
    }
}
