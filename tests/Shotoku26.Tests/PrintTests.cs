/*
 * Exercises DrawClass directly against sheet definitions loaded from ShotokuPrn26.dll. Probe hooks
 * onProcessData to log each field it prints as "sheet page field=text". BitmapDocument runs
 * HandDocument's begin, page and end events onto throwaway bitmaps until no more pages are
 * reported, so pages can be counted without a printer. The tests cover value formatting,
 * detail-row paging by MaxPageNo, the zero hook, sheet order within one document, and a subclass
 * that renames a field before the base reads it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Xunit;

public class PrintTests
{
    // Logs what each sheet hands to the drawing after all hooks: "sheet page field=text".
    class Probe : DrawClass
    {
        List<string> log;
        public Probe(string id, DataManager dm, List<string> log_) : base(id, "ShotokuPrn26.dll", dm) { log = log_; onProcessData += Record; }
        public JyokenZero Zero { set { onJyokenZero += value; } }
        void Record(ref OutRecClass o)
        {
            // A minus flag puts "-" before the text, and text parts are joined with "/". For
            // example, -1234567 logs as =-1,234,567.
            if (o.IsPrint) log.Add(string.Format("{0} p{1} {2}={3}{4}", ID, CurPageNo, o.FieldName, o.IsMinus ? "-" : "", string.Join("/", o.Text)));
        }
    }

    /// <summary>
    /// This adds one table with the given columns typed decimal. Other fields are left to the
    /// DataManager.
    /// </summary>
    static DataManager Data(string table, params string[] decimals)
    {
        DataManager dm = new DataManager();
        DataTable t = dm.T.Tables.Add(table);
        foreach (string c in decimals) t.Columns.Add(c, typeof(decimal));
        return dm;
    }

    // Runs the document's print events onto bitmaps, as a preview does; Mono's PrintDocument.Print
    // asks for an installed printer even for a preview.
    class BitmapDocument : HandDocument
    {
        public int Print(params DrawClass[] sheets)
        {
            // Each page gets a new 210×297 bitmap. The loop runs until the document's own page
            // handler clears HasMorePages, and pages counts each call.
            DrawClassList.AddRange(sheets);
            int pages = 0;
            OnBeginPrint(new PrintEventArgs());
            PrintPageEventArgs e;
            do
            {
                using (Bitmap bmp = new Bitmap(210, 297))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    e = new PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, null);
                    OnPrintPage(e);
                    pages++;
                }
            } while (e.HasMorePages);
            OnEndPrint(new PrintEventArgs());
            return pages;
        }
    }

    static int Preview(params DrawClass[] sheets)
    {
        return new BitmapDocument().Print(sheets);
    }

    [Fact]
    public void DrawsFieldValuesOfTheSheet()
    {
        DataManager dm = Data("KOS022", "KOS022_T_1_1_3", "KOS022_T_1_1_7");
        dm["KOS022_T_1_1_3"].S = "-1234567";
        List<string> log = new List<string>();
        Probe p = new Probe("KOS022", dm, log);
        bool ink = false;
        using (Bitmap bmp = new Bitmap(420, 600))
        using (Graphics g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            p.Draw(g, 0);
            // The scan stops at the first pixel darker than half brightness on the white
            // background, which shows that the sheet drew something.
            for (int x = 0; x < bmp.Width && !ink; x++)
                for (int y = 0; y < bmp.Height && !ink; y++)
                    ink = bmp.GetPixel(x, y).GetBrightness() < 0.5f;
        }
        Assert.True(ink);
        Assert.Contains("KOS022 p1 KOS022_T_1_1_3=-1,234,567", log);
        Assert.Contains("KOS022 p1 UNICOD_1=保険金などで補？/される金額", log);
    }

    [Fact]
    public void DetailRowsPageByMaxPageNo()
    {
        DataManager dm = Data("KOB5501", "VIEWIDX", "C11", "C18", "C19");
        // This creates 8 rows with VIEWIDX 1..8, C11 = 0 and C19 = 1..7. Row 8 has C19 = 0.
        for (int i = 1; i <= 8; i++) dm.T.Tables["KOB5501"].Rows.Add(i, 0, 0, i < 8 ? i : 0);
        List<string> log = new List<string>();
        Probe p = new Probe("KOB550", dm, log);
        // (n + 2) / 3 is n rows at 3 per page, rounded up. Both 7 and 8 rows give 3 pages.
        p.MaxPageNo = (PrintUtility.RecordCount(dm.T.Tables["KOB5501"], "") + 2) / 3;
        // As DrawKOB550 does: the zero hook reads the row, so it must not be asked past the last row.
        p.Zero = (f, d, r) => (decimal)p.DataRows[0][r]["C11"] != 0;
        Assert.Equal(3, Preview(p));
        // Page 1 ends with row 3, and page 3 starts with row 7. Page 3's two empty C19 entries are
        // row 8's suppressed 0 and the slot after the last row.
        Assert.Contains("KOB550 p1 KOB550_D_1_C19=3", log);
        Assert.Contains("KOB550 p3 KOB550_D_1_C19=7", log);
        Assert.Equal(2, log.FindAll(s => s.StartsWith("KOB550 p3 KOB550_D_1_C19=")).Count(s => s.EndsWith("=")));
    }

    [Fact]
    public void ZeroPrintsOnlyWhereTheHookSays()
    {
        DataManager dm = Data("KOB100", "KOB100_T_2_1_1", "KOB100_T_2_2_1");
        List<string> log = new List<string>();
        Probe p = new Probe("KOB100", dm, log);
        // Only T_2_1_1 may print a zero, so it logs 0 while T_2_2_1 logs an empty text.
        p.Zero = (f, d, r) => f.ToString() == "KOB100_T_2_1_1";
        using (Bitmap bmp = new Bitmap(10, 10))
        using (Graphics g = Graphics.FromImage(bmp)) p.Draw(g, 8);
        Assert.Contains("KOB100 p1 KOB100_T_2_1_1=0", log);
        Assert.Contains("KOB100 p1 KOB100_T_2_2_1=", log);
    }

    [Fact]
    public void HandDocumentYieldsSheetsPagesInOrder()
    {
        DataManager dm = Data("KOA0901", "VIEWIDX");
        List<string> log = new List<string>();
        Probe a = new Probe("KOA070_2", dm, log);
        a.MaxPageNo = 2;
        Assert.Equal(3, Preview(a, new Probe("KOB100", dm, log)));
        List<string> pages = new List<string>();
        foreach (string s in log)
        {
            // The page key is the log line up to its second space, such as "KOA070_2 p2".
            string page = s.Substring(0, s.IndexOf(' ', s.IndexOf(' ') + 1));
            if (!pages.Contains(page)) pages.Add(page);
        }
        Assert.Equal(new[] { "KOA070_2 p1", "KOA070_2 p2", "KOB100 p1" }, pages);
    }

    // DrawKOC112 renames a field before the base reads it.
    class Shift : DrawClass
    {
        public string Seen;
        public Shift(DataManager dm) : base("KOB100", "ShotokuPrn26.dll", dm) { }
        public override void OnDataManager(ref OutRecClass o, int recno)
        {
            if (o.FieldName.ToString() == "KOB100_T_2_1_1") o.FieldName.要素３ = "9";
            base.OnDataManager(ref o, recno);
            if (o.FieldName.要素３ == "9") Seen = o.Text[0];
        }
    }

    [Fact]
    public void ReadsTheRenamedFieldAndRejectsAnUnknownSheet()
    {
        DataManager dm = new DataManager();
        dm["KOB100_T_2_1_9"].S = "shifted";
        Shift p = new Shift(dm);
        using (Bitmap bmp = new Bitmap(10, 10))
        using (Graphics g = Graphics.FromImage(bmp)) p.Draw(g, 0);
        Assert.Equal("shifted", p.Seen);
        // A sheet id with no definition fails as soon as it is constructed.
        Assert.Throws<System.IO.FileNotFoundException>(() => new DrawClass("KOZ999", "ShotokuPrn26.dll", dm));
    }
}
