/*
 * Renders one form sheet. It reads a tab-separated layout embedded in a print-layout assembly,
 * fills each layout line with a value from a DataManager, and paints the text as filled paths. The
 * constructor loads the shared, cached Layout and derives MaxPageNo from the detail tables.
 * HandDocument then sets CurPageNo and calls Draw once per page. For each layout line, Draw builds
 * a fresh OutRecClass and passes it through OnDataManager, then the optional onJudgeJyoken and
 * onProcessData hooks, and draws it only if IsPrint is still true. Detail rows are read lazily
 * into DataRows and reused on later pages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 帳票クラスの目印です。
    /// </summary>
    public interface IDrawClass
    {
    }

    /// <summary>
    /// １枚の帳票です。レイアウトを印刷レイアウトDLLから読み、レコードごとに DataManager の値を詰めて描きます。
    /// <para>レイアウトは DLL の埋め込みリソース「帳票ID.txt」（UTF-8）で、１行が１レコード（読む順）：
    /// フィールド名の後にタブ区切りで rows=N（明細を１頁に N 行）、j=個別判定要素、text=行1|行2（固定文字）、
    /// fmt=数値書式 を書けます。レコードは１行ずつ上から、段組みで並べ、項目番号を見出しにして印字します。</para>
    /// </summary>
    public class DrawClass : IDrawClass
    {
        /// <summary>
        /// fieldname_ is the line's parsed name and recno_ the zero-based row index Draw computed,
        /// which may lie outside the table's rows.
        /// </summary>
        public delegate bool JyokenZero(FieldNameClass fieldname_, DataManager dm_, int recno_);
        /// <summary>
        /// Called after OnDataManager has filled the record, so a handler sees the final text and
        /// can clear IsPrint or rewrite Text before drawing.
        /// </summary>
        public delegate void judgeJyoken(ref OutRecClass outrec_, DataManager dm_, int recno_);
        /// <summary>
        /// Receives only the record, not the DataManager or row number, and runs after any
        /// onJudgeJyoken handler.
        /// </summary>
        public delegate void ProcessData(ref OutRecClass outrec_);

        /// <summary>値がゼロの時：true で「0」を印字、false（既定）で空白</summary>
        protected JyokenZero onJyokenZero;
        /// <summary>データを詰めた後の印字条件</summary>
        protected judgeJyoken onJudgeJyoken;
        /// <summary>最後の加工（印字条件の後に呼ばれる）</summary>
        protected ProcessData onProcessData;

        /// <summary>Draw の flags_ にこのビットがあれば見出しを省き、データだけを印字する（OCR 用紙）。</summary>
        internal const int DataOnly = 8;

        /// <summary>
        /// Names the embedded resource "id.txt" and, with the assembly path, forms the Layout cache
        /// key.
        /// </summary>
        private string id;
        /// <summary>
        /// Starts as the form ID; PrintClass.DrawClasses overwrites it with the document's name.
        /// </summary>
        private string documentName;
        private DataManager dataManager;
        /// <summary>
        /// Slot n-1 holds table n's rows sorted by VIEWIDX, filled by GetRows on first use and
        /// reused for every later page.
        /// </summary>
        private DataRow[][] dataRows;
        /// <summary>
        /// Never below 1 after the constructor, because the page calculation only raises it from
        /// this start value.
        /// </summary>
        private int maxPageNo = 1;
        /// <summary>
        /// One-based page drawn by Draw; detail row numbers are offset by (curPageNo - 1) * Rows.
        /// </summary>
        private int curPageNo = 1;
        private PrinterConfig config;
        private PrintAction printAction;
        private int targetFlags;
        private PointF margin;
        /// <summary>
        /// Shared with every DrawClass built from the same assembly path and form ID, fonts
        /// included.
        /// </summary>
        private Layout layout;

        public DrawClass(string id_, string printdll_, DataManager dm_)
        {
            id = id_;
            documentName = id_;
            dataManager = dm_;
            // Throws FileNotFoundException when the assembly has no resource for this ID.
            layout = Layout.Load(printdll_, id_);
            // 明細は入力のある行を rows 行ずつ頁に分け、入りきらない行は次の頁に印字する
            foreach (Layout.Line l in layout.Lines)
            {
                // Only detail lines with rows > 0 and a DataManager affect the page count; the
                // table is named tag plus table number, for example TAG1.
                FieldNameClass fn = new FieldNameClass(l.Record.Name);
                DataTable t = dm_ == null || l.Record.Rows == 0 || fn._データ種類 != DataKind.明細 ? null : dm_.T.Tables[fn.タグ名 + fn.要素１];
                // Ceiling division of the count PrintUtility.RecordCount returns: 23 rows with
                // rows=10 give (23 + 9) / 10 = 3 pages, and the maximum over all detail lines
                // wins.
                if (t != null) maxPageNo = Math.Max(maxPageNo, (PrintUtility.RecordCount(t, "") + l.Record.Rows - 1) / l.Record.Rows);
            }
        }

        public string ID { get { return id; } }
        public string DocumentName { get { return documentName; } internal set { documentName = value; } }
        public DataManager DataManager { get { return dataManager; } }
        /// <summary>明細テーブル番号 n の行が [n-1] に入る。空いていれば TAGn を VIEWIDX 順に読む。</summary>
        public DataRow[][] DataRows { get { return dataRows; } set { dataRows = value; } }
        /// <summary>
        /// HandDocument skips a form whose MaxPageNo is set below 1.
        /// </summary>
        public int MaxPageNo { get { return maxPageNo; } set { maxPageNo = value; } }
        /// <summary>描く頁（1～MaxPageNo）</summary>
        public int CurPageNo { get { return curPageNo; } internal set { curPageNo = value; } }
        /// <summary>位置調整。null なら調整なし。</summary>
        public PrinterConfig Config { get { return config; } set { config = value; } }
        /// <summary>
        /// HandDocument sets this and TargetFlags at the start of each print job.
        /// </summary>
        public PrintAction PrintAction { get { return printAction; } set { printAction = value; } }
        public int TargetFlags { get { return targetFlags; } set { targetFlags = value; } }
        /// <summary>用紙上の原点（mm）</summary>
        public PointF Margin { get { return margin; } set { margin = value; } }

        /// <summary>
        /// データマネージャ毎に１回呼ばれるメソッド：outrec_.FieldName の値を詰め、数値を書式化し、ゼロ条件を適用する。
        /// </summary>
        public virtual void OnDataManager(ref OutRecClass outrec_, int recno_)
        {
            FieldNameClass fn = outrec_.FieldName;
            // Rebuilt from the parts, so it is also the DataManager key and the Layout format key.
            string name = fn.ToString();
            object value;
            switch (fn._データ種類)
            {
                // Single items are read as text; they become numbers only when the schema column
                // for this exact name has a numeric type.
                case DataKind.表:
                    // The schema types the form's columns; only a number column is formatted.
                    DataTable t = dataManager.T.Tables[fn.タグ名];
                    string s = dataManager[name].S;
                    decimal d;
                    value = s;
                    if (t != null && t.Columns.Contains(name) && IsNumber(t.Columns[name].DataType))
                    {
                        // An empty numeric cell becomes zero, so it follows the zero rule below
                        // (blank unless onJyokenZero says otherwise); unparsable text is printed
                        // unchanged.
                        if (s == "") value = decimal.Zero;
                        else if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) value = d;
                    }
                    break;
                case DataKind.明細:
                case DataKind.要素要素:
                    // Detail and fixed-row fields share the same cached row array for their table
                    // number.
                    DataRow[] rows = GetRows(fn);
                    // Past the end of the table, for example recno 25 with 23 rows, the line
                    // prints blank and skips number formatting and IsMinus.
                    if (recno_ < 0 || recno_ >= rows.Length)
                    {
                        outrec_.Text = new string[] { "" };
                        return;
                    }
                    // A DBNull cell falls through to Convert.ToString below and prints as an empty
                    // string.
                    value = rows[recno_][fn.Column];
                    break;
                default:
                    if (name == "PRINT_PageCount")
                    {
                        // For example, page 2 of 5 prints "2/5".
                        value = string.Format("{0}/{1}", curPageNo, maxPageNo);
                    }
                    else if (name.StartsWith("X_"))
                    {
                        value = dataManager[name].S;
                    }
                    else
                    {
                        // UNICOD_n and the like keep the layout's text.
                        return;
                    }
                    break;
            }

            // Tested on the runtime type, so only decimals from numeric single items or typed
            // detail columns are formatted; other values print via Convert.ToString.
            if (value != null && value != DBNull.Value && IsNumber(value.GetType()))
            {
                decimal d = Convert.ToDecimal(value);
                // Without a fmt entry, "#,##0" gives 1234567 as "1,234,567" and drops the fraction
                // by rounding.
                string fmt = layout.Format(name) ?? "#,##0";
                // Numbers are right-aligned, replacing the near alignment Draw starts each record
                // with.
                outrec_.Position.Alignment = StringAlignment.Far;
                if (d == decimal.Zero)
                {
                    // ゼロは onJyokenZero が true の時だけ印字する（複数なら最後の結果）
                    bool zero = onJyokenZero != null && onJyokenZero(fn, dataManager, recno_);
                    // With the default format, an allowed zero prints as "0".
                    outrec_.Text = new string[] { zero ? d.ToString(fmt, CultureInfo.InvariantCulture) : "" };
                }
                else
                {
                    // The text keeps only the absolute value; DrawText adds △ to the first line,
                    // so -1500 prints as "△1,500".
                    outrec_.IsMinus = d < 0;
                    outrec_.Text = new string[] { Math.Abs(d).ToString(fmt, CultureInfo.InvariantCulture) };
                }
            }
            else
            {
                // A null value prints as an empty string.
                outrec_.Text = new string[] { Convert.ToString(value) };
            }
        }

        /// <summary>
        /// Throws if 要素１ is not an integer. Table n maps to slot n-1: n = 2 with no array yet
        /// resizes DataRows to length 2 and fills slot 1. Resize keeps the slots already filled,
        /// and rows assigned from outside through DataRows are used as given. A missing table
        /// yields an empty array, so every line for it prints blank.
        /// </summary>
        private DataRow[] GetRows(FieldNameClass fn_)
        {
            int n = int.Parse(fn_.要素１);
            if (dataRows == null || dataRows.Length < n)
            {
                Array.Resize(ref dataRows, n);
            }
            if (dataRows[n - 1] == null)
            {
                DataTable t = dataManager.T.Tables[fn_.タグ名 + fn_.要素１];
                dataRows[n - 1] = t == null ? new DataRow[0] : t.Select("", "VIEWIDX");
            }
            return dataRows[n - 1];
        }

        /// <summary>
        /// Types outside this list, such as byte, are treated as text.
        /// </summary>
        private static bool IsNumber(Type t_)
        {
            return t_ == typeof(decimal) || t_ == typeof(int) || t_ == typeof(long) || t_ == typeof(short) || t_ == typeof(double) || t_ == typeof(float);
        }

        /// <summary>
        /// 現在の頁（CurPageNo）を描く。座標は mm、原点は Margin＋Config.PrinterAdjust。
        /// flags_ に 8 があればデータのみ（見出しを印字しない）。
        /// </summary>
        public virtual void Draw(Graphics g_, int flags_)
        {
            // Drawn in device pixels, text as filled paths: Mono's DrawString places text in
            // pixels whatever the PageUnit, and on a printer at 72 dpi, while paths keep the geometry.
            g_.PageUnit = GraphicsUnit.Pixel;
            g_.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Device pixels per millimetre; at 600 dpi this is about 23.62.
            SizeF pixelsPerMm = new SizeF(g_.DpiX / 25.4f, g_.DpiY / 25.4f);
            // The origin stays in millimetres until ToPixel adds it to each rectangle.
            PointF origin = new PointF(margin.X + (config == null ? 0 : config.PrinterAdjust.X),
                                       margin.Y + (config == null ? 0 : config.PrinterAdjust.Y));
            foreach (Layout.Line l in layout.Lines)
            {
                // A new record per line and per page, so changes made by the hooks never carry
                // over to the next line or page.
                OutRecClass outrec = new OutRecClass();
                outrec.FieldName = new FieldNameClass(l.Record.Name);
                outrec.Range = l.Value;
                outrec.Font = layout.Font;
                outrec.Position = new StringFormat();
                outrec.Position.LineAlignment = StringAlignment.Center;
                outrec.Jyoken.個別判定要素 = l.Record.Jyoken;
                if (l.Record.Text != null)
                {
                    // Copied so that hooks editing Text do not change the cached Layout shared by
                    // other sheets.
                    outrec.Text = (string[])l.Record.Text.Clone();
                    // At least two entries keeps the guarantee stated on OutRecClass.IsJustify.
                    outrec.IsJustify = new bool[Math.Max(2, outrec.Text.Length)];
                }
                // 明細は頁ごとに Rows 行ずつ送る。要素要素は名前の行番号の固定行。
                int recno = outrec.FieldName._データ種類 == DataKind.要素要素 ? int.Parse(outrec.FieldName.要素３) - 1
                          : l.Row + (curPageNo - 1) * l.Record.Rows;

                // Fill first, then apply the conditions, then the final processing; either hook
                // may clear IsPrint.
                OnDataManager(ref outrec, recno);
                if (onJudgeJyoken != null) onJudgeJyoken(ref outrec, dataManager, recno);
                if (onProcessData != null) onProcessData(ref outrec);
                if (!outrec.IsPrint) continue;

                // Lines with fixed text have no label, so only field lines get one, and only when
                // the DataOnly bit is clear.
                if ((flags_ & DataOnly) == 0 && l.Label != null)
                {
                    // The label size is in millimetres and is converted to a pixel em size.
                    DrawString(g_, l.Label, layout.LabelFont, layout.LabelFont.Size * pixelsPerMm.Height, ToPixel(l.LabelRange, origin, pixelsPerMm), layout.LabelFormat);
                }
                DrawText(g_, outrec, ToPixel(outrec.Range, origin, pixelsPerMm), pixelsPerMm.Height);
            }
        }

        /// <summary>文字を枠 r_ に、大きさ em_（画素）のパスとして塗ります。</summary>
        protected static void DrawString(Graphics g_, string s_, Font font_, float em_, RectangleF r_, StringFormat format_)
        {
            // Two passes: the first measures the text at em_ with typographic spacing, the second
            // lays it out in the box.
            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                // 枠に入りきらない文字は、全部が見えるように小さくして描く
                path.AddString(s_, font_.FontFamily, (int)font_.Style, em_, PointF.Empty, StringFormat.GenericTypographic);
                // The 5% allowance leaves a little room: a string measuring 120 px counts as 126,
                // and in a 100 px box em_ is scaled by 100/126, about 0.79.
                float width = path.GetBounds().Width * 1.05f;
                if (width > r_.Width) em_ *= r_.Width / width;
                // Reset reuses the path for the final layout at the possibly reduced size.
                path.Reset();
                path.AddString(s_, font_.FontFamily, (int)font_.Style, em_, r_, format_);
                g_.FillPath(Brushes.Black, path);
            }
        }

        private static RectangleF ToPixel(RectangleF r_, PointF origin_, SizeF pixelsPerMm_)
        {
            // Position gets the origin added before scaling; width and height are scaled only.
            return new RectangleF((r_.X + origin_.X) * pixelsPerMm_.Width, (r_.Y + origin_.Y) * pixelsPerMm_.Height, r_.Width * pixelsPerMm_.Width, r_.Height * pixelsPerMm_.Height);
        }

        /// <summary>
        /// Text の各行を Range を縦に等分して描く。負数は頭に△、均等割付は１文字ずつ等間隔、Stretch は横に伸ばす。
        /// </summary>
        private static void DrawText(Graphics g_, OutRecClass o_, RectangleF r_, float pixelsPerMm_)
        {
            int n = o_.Text.Length;
            // Guards the division of the height by the line count.
            if (n == 0) return;
            float h = r_.Height / n;
            // Saved and restored so the translate and stretch apply only to this record.
            System.Drawing.Drawing2D.GraphicsState state = g_.Save();
            g_.TranslateTransform(r_.X, r_.Y);
            // Only x is scaled, so the box is drawn at width w = r_.Width / Stretch: with Stretch
            // 2 a 100 px box is laid out 50 px wide and shown 100 px wide.
            g_.ScaleTransform(o_.Stretch, 1f);
            float w = r_.Width / o_.Stretch;
            // Capped at 90% of one line's height: three lines in 15 px give h = 5 and em at most
            // 4.5.
            float em = Math.Min(o_.Font.Size * pixelsPerMm_, h * 0.9f);
            using (StringFormat center = new StringFormat())
            {
                center.Alignment = StringAlignment.Center;
                center.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < n; i++)
                {
                    // △ goes only on the first line; a null line prints as empty.
                    string s = (i == 0 && o_.IsMinus ? "△" : "") + (o_.Text[i] ?? "");
                    // Justified lines with more than one character put each character centred in
                    // an equal cell: "ABC" in 60 px uses 20 px cells.
                    if (i < o_.IsJustify.Length && o_.IsJustify[i] && s.Length > 1)
                    {
                        float cw = w / s.Length;
                        for (int c = 0; c < s.Length; c++)
                        {
                            DrawString(g_, s[c].ToString(), o_.Font, em, new RectangleF(c * cw, i * h, cw, h), center);
                        }
                    }
                    else
                    {
                        // Otherwise the record's own alignment applies, which is right-aligned for
                        // numbers.
                        DrawString(g_, s, o_.Font, em, new RectangleF(0, i * h, w, h), o_.Position);
                    }
                }
            }
            g_.Restore(state);
        }

        /// <summary>
        /// 印刷レイアウトDLLから読んだ１帳票のレイアウト。DLL はプログラムのフォルダから読み、帳票ごとに一度だけ解析する。
        /// </summary>
        private class Layout
        {
            /// <summary>
            /// One non-blank, non-comment line of the layout file.
            /// </summary>
            internal class Record
            {
                public string Name;
                /// <summary>
                /// 0 for lines that are not repeated per page; N places N rows of the field on each
                /// page.
                /// </summary>
                public int Rows;
                public string Jyoken = "";
                /// <summary>
                /// When set, the line prints this fixed text, one slot per entry, with no label.
                /// </summary>
                public string[] Text;
                public string Format;
            }

            /// <summary>
            /// One drawn position; a record with rows=N produces N Lines, one per row on the page.
            /// </summary>
            internal class Line
            {
                public Record Record;
                /// <summary>明細の頁内行（0～）</summary>
                public int Row;
                /// <summary>
                /// Null for fixed-text records.
                /// </summary>
                public string Label;
                public RectangleF LabelRange;
                /// <summary>
                /// Value area in millimetres from the paper's top-left corner, before the origin is
                /// added.
                /// </summary>
                public RectangleF Value;
            }

            // A4 縦の印字範囲（mm）と行の高さ
            const float Left = 10f, Top = 10f, Width = 190f, Height = 277f, Pitch = 4.5f;
            const int MaxColumns = 3;

            /// <summary>
            /// Keyed by "assembly path|form ID"; every access holds the lock.
            /// </summary>
            private static readonly Dictionary<string, Layout> cache = new Dictionary<string, Layout>();

            public List<Line> Lines = new List<Line>();
            public Font Font;
            public Font LabelFont;
            public StringFormat LabelFormat = new StringFormat();
            private Dictionary<string, string> formats = new Dictionary<string, string>();

            public string Format(string name_)
            {
                string f;
                // Returns null when the layout has no fmt for this name, which lets the caller use
                // its default.
                return formats.TryGetValue(name_, out f) ? f : null;
            }

            public static Layout Load(string printdll_, string id_)
            {
                // A relative name is resolved against the application's base directory, so the key
                // is the same however the name was given.
                string path = Path.IsPathRooted(printdll_) ? printdll_ : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, printdll_);
                string key = path + "|" + id_;
                lock (cache)
                {
                    Layout layout;
                    if (!cache.TryGetValue(key, out layout))
                    {
                        // The resource name is the form ID plus ".txt".
                        using (Stream s = Assembly.LoadFrom(path).GetManifestResourceStream(id_ + ".txt"))
                        {
                            if (s == null)
                            {
                                throw new FileNotFoundException(string.Format("帳票 {0} のレイアウトが {1} にありません。", id_, printdll_));
                            }
                            using (StreamReader r = new StreamReader(s, System.Text.Encoding.UTF8))
                            {
                                layout = new Layout(r);
                            }
                        }
                        // Stored only after a successful parse; a failed parse throws and is tried
                        // again on the next call.
                        cache.Add(key, layout);
                    }
                    return layout;
                }
            }

            private Layout(TextReader r_)
            {
                List<Record> records = new List<Record>();
                string text;
                while ((text = r_.ReadLine()) != null)
                {
                    // Blank lines and lines starting with # are skipped.
                    if (text.Trim() == "" || text.StartsWith("#")) continue;
                    // For example, "TAG_D_1_C2\trows=10\tfmt=#,##0.0" gives name TAG_D_1_C2, 10
                    // rows and a format.
                    string[] items = text.Split('\t');
                    Record rec = new Record();
                    rec.Name = items[0].Trim();
                    for (int i = 1; i < items.Length; i++)
                    {
                        int eq = items[i].IndexOf('=');
                        // Only the first '=' splits, so a value may itself contain '='.
                        string k = items[i].Substring(0, eq), v = items[i].Substring(eq + 1);
                        switch (k)
                        {
                            case "rows": rec.Rows = int.Parse(v); break;
                            case "j": rec.Jyoken = v; break;
                            case "text": rec.Text = v.Split('|'); break;
                            case "fmt": formats[rec.Name] = v; break;
                            // An unknown key rejects the whole layout, and the message carries the
                            // offending line.
                            default: throw new FormatException(text);
                        }
                    }
                    records.Add(rec);
                }

                // 明細の連続するレコードは行ごとに並べる（１行目の各列、２行目の各列…）
                List<Line> lines = new List<Line>();
                // Consecutive records with the same Rows > 0 are interleaved by row: A and B with
                // rows=3 give A(1) B(1) A(2) B(2) A(3) B(3). Any other record yields a single line
                // with Row 0.
                for (int i = 0; i < records.Count; )
                {
                    int j = i + 1;
                    if (records[i].Rows > 0)
                    {
                        while (j < records.Count && records[j].Rows == records[i].Rows) j++;
                    }
                    for (int row = 0; row < Math.Max(1, records[i].Rows); row++)
                    {
                        for (int k = i; k < j; k++)
                        {
                            Line l = new Line();
                            l.Record = records[k];
                            l.Row = row;
                            if (records[k].Text == null)
                            {
                                // Detail labels carry the one-based row, for example "NAME (2)"
                                // for Row 1.
                                l.Label = records[k].Rows > 0 ? string.Format("{0} ({1})", records[k].Name, row + 1) : records[k].Name;
                            }
                            lines.Add(l);
                        }
                    }
                    i = j;
                }

                // 段組み：１段に入らなければ段を増やし（最大３段）、それでも入らなければ行の高さを詰める
                int slots = 0;
                // A field takes one slot, and fixed text takes one slot per line.
                foreach (Line l in lines) slots += l.Record.Text == null ? 1 : l.Record.Text.Length;
                // 277 / 4.5 gives 61 rows per column at the normal pitch.
                int perColumn = (int)(Height / Pitch);
                // Ceiling of slots over 61, clamped to 1..3: 150 slots give 3 columns, and 0 slots
                // give 1.
                int columns = Math.Max(1, Math.Min(MaxColumns, (slots + perColumn - 1) / perColumn));
                // If three columns still overflow, rows per column grow: 250 slots give max(61,
                // 84) = 84, and the pitch becomes 277 / 84, about 3.30 mm.
                perColumn = Math.Max(perColumn, (slots + columns - 1) / columns);
                float pitch = Math.Min(Pitch, Height / perColumn);
                float cw = Width / columns;
                // The label takes 45% of the column width, at most 40 mm: with three columns, 63.3
                // mm wide, it is 28.5 mm.
                float lw = Math.Min(cw * 0.45f, 40f);
                // Font heights scale with the pitch: 4.5 mm gives 3.15 mm values and about 2.48 mm
                // labels.
                Font = new Font("MS Gothic", pitch * 0.7f, GraphicsUnit.Millimeter);
                LabelFont = new Font("MS Gothic", pitch * 0.55f, GraphicsUnit.Millimeter);
                LabelFormat.LineAlignment = StringAlignment.Center;

                int slot = 0;
                foreach (Line l in lines)
                {
                    int height = l.Record.Text == null ? 1 : l.Record.Text.Length;
                    // A multi-line block that would cross a column bottom starts at the top of the
                    // next column: at slot 60 with height 3 and 61 rows, it moves to slot 61.
                    if (slot / perColumn != (slot + height - 1) / perColumn) slot = (slot / perColumn + 1) * perColumn;
                    float x = Left + (slot / perColumn) * cw, y = Top + (slot % perColumn) * pitch;
                    l.LabelRange = new RectangleF(x, y, lw, pitch);
                    // Fixed text spans the column less 2 mm and its full height; a labelled field
                    // gets the rest of the column to the right of its label, one pitch high.
                    l.Value = l.Label == null ? new RectangleF(x, y, cw - 2f, pitch * height)
                                              : new RectangleF(x + lw, y, cw - lw - 2f, pitch);
                    slot += height;
                }
                Lines = lines;
            }
        }
    }
}
