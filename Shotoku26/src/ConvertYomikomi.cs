/*
 * Converts a loaded data set in place into the current layout. It first runs
 * Table_KKIHON.GetSinkokuKind, then stamps fixed marker values, switches selected fields to
 * EnableKNJ, deletes fields and two tables, and finally recalculates everything through
 * CalculateMain.AllExecute. All of these steps act on the one DataManager passed in, and their
 * order matters: a value is copied out of KZDAIR_T_4_1_1 before that field is deleted near the
 * end. Any failure is rethrown as a LambdaException that carries the original exception.
 */
using Hand.Fendevio.Lambda;
using System;

namespace Hand.Fendevio.Shotoku26
{
    public static class ConvertYomikomi
    {
        public static void Execute(DataManager D)
        {
            try
            {
                // Runs before any field is changed, so it sees the data exactly as it was loaded.
                Table_KKIHON.GetSinkokuKind(D);

                D["KKIHON_T_1_3_1"].SS = "読込データ";
                D["KZDAIR_T_5_1_1"].SS = "1";
                // Stamps the year value held in Program.NENDO.
                D["KZDAIR_T_5_1_3"].SS = Program.NENDO;
                // The copy must stay ahead of the deletion of KZDAIR_T_4_1_1 below. If the steps
                // were swapped, the source field would be gone when the copy runs.
                D["KZDAIR_T_6_1_1"].SS = D["KZDAIR_T_4_1_1"].S;

                //項目属性変更
                D["KOF010_T_1_1_7"].A = FieldAttribute.EnableKNJ;

                D["KOA024_T_7_2_1"].A = FieldAttribute.EnableKNJ;
                //削除したフィールドを削除
                D.DeleteField("KOA024_T_7_2_2");
                // Deletes KOA024_T_7_9_1 through KOA024_T_7_9_8, which is eight fields.
                for (int i = 1; i <= 8; i++)
                {
                    D.DeleteField(string.Format("KOA024_T_7_9_{0}", i));
                }

                D.DeleteField("KOA025_T_6_0_6");

                //項目属性変更
                D["KOA026_T_8_1_7"].A = FieldAttribute.EnableKNJ;

                //項目属性変更
                D["KOA028_T_5_1_6"].A = FieldAttribute.EnableKNJ;
                D["KOA028_T_5_1_7"].A = FieldAttribute.EnableKNJ;

                //転記対象外となった項目
                D.DeleteField("KOA029_T_2_0_7");
                D.DeleteField("KOA029_T_3_2_11");

                // Sixteen deletions: columns 30, 37, 38 and 39, each for rows 1, 2, 3 and 8.
                D.DeleteField("KOA128_T_3_1_37");
                D.DeleteField("KOA128_T_3_2_37");
                D.DeleteField("KOA128_T_3_3_37");
                D.DeleteField("KOA128_T_3_8_37");
                D.DeleteField("KOA128_T_3_1_38");
                D.DeleteField("KOA128_T_3_2_38");
                D.DeleteField("KOA128_T_3_3_38");
                D.DeleteField("KOA128_T_3_8_38");
                D.DeleteField("KOA128_T_3_1_39");
                D.DeleteField("KOA128_T_3_2_39");
                D.DeleteField("KOA128_T_3_3_39");
                D.DeleteField("KOA128_T_3_8_39");
                D.DeleteField("KOA128_T_3_1_30");
                D.DeleteField("KOA128_T_3_2_30");
                D.DeleteField("KOA128_T_3_3_30");
                D.DeleteField("KOA128_T_3_8_30");

                // Thirty deletions: block 1 has rows 1–5 with three fields each (15), block 2_1
                // has seven fields and block 3_1 has eight.
                D.DeleteField("KOB910_T_1_1_1");
                D.DeleteField("KOB910_T_1_1_2");
                D.DeleteField("KOB910_T_1_1_3");
                D.DeleteField("KOB910_T_1_2_1");
                D.DeleteField("KOB910_T_1_2_2");
                D.DeleteField("KOB910_T_1_2_3");
                D.DeleteField("KOB910_T_1_3_1");
                D.DeleteField("KOB910_T_1_3_2");
                D.DeleteField("KOB910_T_1_3_3");
                D.DeleteField("KOB910_T_1_4_1");
                D.DeleteField("KOB910_T_1_4_2");
                D.DeleteField("KOB910_T_1_4_3");
                D.DeleteField("KOB910_T_1_5_1");
                D.DeleteField("KOB910_T_1_5_2");
                D.DeleteField("KOB910_T_1_5_3");
                D.DeleteField("KOB910_T_2_1_1");
                D.DeleteField("KOB910_T_2_1_2");
                D.DeleteField("KOB910_T_2_1_3");
                D.DeleteField("KOB910_T_2_1_4");
                D.DeleteField("KOB910_T_2_1_5");
                D.DeleteField("KOB910_T_2_1_6");
                D.DeleteField("KOB910_T_2_1_7");
                D.DeleteField("KOB910_T_3_1_1");
                D.DeleteField("KOB910_T_3_1_2");
                D.DeleteField("KOB910_T_3_1_3");
                D.DeleteField("KOB910_T_3_1_4");
                D.DeleteField("KOB910_T_3_1_5");
                D.DeleteField("KOB910_T_3_1_6");
                D.DeleteField("KOB910_T_3_1_7");
                D.DeleteField("KOB910_T_3_1_8");

                // Ten deletions: columns 53 and 54 for rows 1–5.
                D.DeleteField("TEA060_T_3_1_53");
                D.DeleteField("TEA060_T_3_2_53");
                D.DeleteField("TEA060_T_3_3_53");
                D.DeleteField("TEA060_T_3_4_53");
                D.DeleteField("TEA060_T_3_5_53");
                D.DeleteField("TEA060_T_3_1_54");
                D.DeleteField("TEA060_T_3_2_54");
                D.DeleteField("TEA060_T_3_3_54");
                D.DeleteField("TEA060_T_3_4_54");
                D.DeleteField("TEA060_T_3_5_54");

                //未使用様式を削除
                if (D.T.Tables.Contains("KOE0703"))
                    D.T.Tables.Remove("KOE0703");
                // Like KOE0703 above, each table is removed only when Contains finds it. Input
                // without these tables passes through and is not treated as an error.
                if (D.T.Tables.Contains("KOE0704"))
                    D.T.Tables.Remove("KOE0704");
                D["KOF010_T_4_1_4"].A = FieldAttribute.EnableKNJ;
                D["KOF010_T_4_2_4"].A = FieldAttribute.EnableKNJ;
                D["KOF010_T_4_3_4"].A = FieldAttribute.EnableKNJ;

                // Column 37 for rows 1–4.
                D.DeleteField("KOF030_T_1_1_37");
                D.DeleteField("KOF030_T_1_2_37");
                D.DeleteField("KOF030_T_1_3_37");
                D.DeleteField("KOF030_T_1_4_37");

                // Blocks 3 and 4, each with two rows of two fields, which is eight deletions.
                D.DeleteField("KOE070_T_3_1_1");
                D.DeleteField("KOE070_T_3_1_2");
                D.DeleteField("KOE070_T_3_2_1");
                D.DeleteField("KOE070_T_3_2_2");
                D.DeleteField("KOE070_T_4_1_1");
                D.DeleteField("KOE070_T_4_1_2");
                D.DeleteField("KOE070_T_4_2_1");
                D.DeleteField("KOE070_T_4_2_2");
                D["KOB131_T_7_1_4"].A = FieldAttribute.EnableKNJ;
                D["KOB131_T_7_2_4"].A = FieldAttribute.EnableKNJ;

                // The nested loops delete 3 × 12 = 36 fields, from KZDAIR_T_3_1_1 through
                // KZDAIR_T_3_3_12.
                for (int j = 1; j <= 3; j++)
                {
                    for (int i = 1; i <= 12; i++)
                    {
                        D.DeleteField(string.Format("KZDAIR_T_3_{0}_{1}", j, i));
                    }
                }
                D.DeleteField("KZDAIR_T_4_1_1");

                // Runs last, so the recalculation sees the data after every attribute change and
                // deletion above.
                CalculateMain.AllExecute(D, new EventArgs());
            }
            catch (Exception ex)
            {
                // Wraps any exception, including ones from GetSinkokuKind or AllExecute, with the
                // original as the inner exception. Changes already made to D before the failure
                // stay in place.
                throw new LambdaException("データ変換エラー <ConvertYomikomi>", ex);
            }
        }
    }
}
