/*
 * Prints the miscellaneous-loss calculation. The constructor sets a fixed name and always
 * registers DrawKOS021 and DrawKOS022 under hard-coded ids, whatever id_ holds. DrawKOS021's
 * zero-condition handler returns false for every field. DrawKOS022 adds a text rewrite for two
 * fixed fields and a zero-condition table keyed by each field's row.
 */
using Hand.Fendevio.Lambda.Print;


namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 雑損失の金額の計算書印刷クラスです。
    /// </summary>
    internal class PrintZatsusonshitsuKeisansho : PrintClass , Hand.Fendevio.Lambda.Print.IPrintClass
    {
        public PrintZatsusonshitsuKeisansho(string id_, Hand.Fendevio.Lambda.DataManager dm_)
            :base(id_,dm_)
        {
            base.DocumentName = "雑損失の金額の計算書";

            drawClasses.Add(new DrawKOS021("KOS021", "ShotokuPrn26.dll", dm_));
            drawClasses.Add(new DrawKOS022("KOS022", "ShotokuPrn26.dll", dm_));
        }

        /// <summary>
        /// KOS021 雑損失から控除される順序
        /// DrawClassです。
        /// </summary>
        public class DrawKOS021 : DrawClass ,Hand.Fendevio.Lambda.Print.IDrawClass
        {
            public DrawKOS021(string id_,string printdll_,Hand.Fendevio.Lambda.DataManager dm_):base(id_,printdll_,dm_)
            {
                this.onJyokenZero += new JyokenZero(this.Zero);

            }
            private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                return false;
            }
        }
        /// <summary>
        /// KOS022 雑損失の金額の計算
        /// DrawClassです。
        /// </summary>
        public class DrawKOS022 : DrawClass, Hand.Fendevio.Lambda.Print.IDrawClass
        {
            public DrawKOS022(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                this.onJyokenZero += new JyokenZero(this.Zero);
                this.onProcessData += new ProcessData(this.UnicodeChar);
                
            }
            /// <summary>
            /// Replaces every "？" with 塡 in one text element: the first of a two-element array for
            /// UNICOD_1, and the second of a three-element array for UNICOD_2. Text must hold at
            /// least that many entries or indexing throws, and the rebuilt array drops any further
            /// entries.
            /// </summary>
            private void UnicodeChar(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "UNICOD_1":
                        outrec_.Text = new string[] { outrec_.Text[0].Replace("？", "塡"), outrec_.Text[1] };
                        break;
                    case "UNICOD_2":
                        outrec_.Text = new string[] { outrec_.Text[0], outrec_.Text[1].Replace("？", "塡"), outrec_.Text[2] };
                        break;
                }
            }



            /// <summary>
            /// In rows 1 to 6, columns 7 and 16 test column 3 of the same row, and column 11 tests
            /// column 8. The row comes from 要素２, so if it is 4, KOS022_T_1_4_16 reads
            /// KOS022_T_1_4_3.
            /// </summary>
            private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "KOS022_T_1_1_7":
                    case "KOS022_T_1_2_7":
                    case "KOS022_T_1_3_7":
                    case "KOS022_T_1_4_7":
                    case "KOS022_T_1_5_7":
                    case "KOS022_T_1_6_7":
                    case "KOS022_T_1_1_16":
                    case "KOS022_T_1_2_16":
                    case "KOS022_T_1_3_16":
                    case "KOS022_T_1_4_16":
                    case "KOS022_T_1_5_16":
                    case "KOS022_T_1_6_16":
                        return dm_["KOS022_T_1_" + fieldname_.要素２ + "_3"].C != decimal.Zero;
                    case "KOS022_T_1_1_11":
                    case "KOS022_T_1_2_11":
                    case "KOS022_T_1_3_11":
                    case "KOS022_T_1_4_11":
                    case "KOS022_T_1_5_11":
                    case "KOS022_T_1_6_11":
                        return dm_["KOS022_T_1_" + fieldname_.要素２ + "_8"].C != decimal.Zero;
                    case "KOS022_T_2_1_3":
                    case "KOS022_T_2_2_3":    // KOSとは要素１・２が逆なので
                        // Both column-3 fields read column 1 of the row given by 要素２; for example,
                        // 2 gives KOS022_T_2_2_1.
                        return dm_["KOS022_T_2_" + fieldname_.要素２ + "_1"].C != decimal.Zero;
                    // The remaining three fields each depend on one fixed key. KOS022_T_2_2_6
                    // reads row 1's column 3, not its own row.
                    case "KOS022_T_2_2_6":
                        return dm_["KOS022_T_2_1_3"].C != decimal.Zero;
                    case "KOS022_T_2_2_8":
                        return dm_["KOS022_T_2_2_7"].C != decimal.Zero;
                    case "KOS022_T_2_2_11":
                        return dm_["KOS022_T_2_2_9"].C != decimal.Zero;
                }
                return false;
            }
        }
    }
}
