/*
 * Copies item names and amounts from several earlier schedules into one itemized breakdown form
 * held in the shared DataManager D, then marks which of its ten columns are in use. Calculate
 * first reads the return type (blue or white) and which source forms are selected, and those seven
 * values decide, column by column, whether a source field is copied or the target is cleared to an
 * empty string or zero. On a blue return columns 1–5, 6–9 and 10 draw on three different source
 * forms; on a white return columns 1–3, 4–7 and 8–9 draw on three others, and column 10 has none.
 * The usage row is computed last because it reads back name and amount fields written earlier in
 * the same call. Any exception is rethrown wrapped in a LambdaException.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 勘定科目別品目内訳書
    /// </summary>
    public class CalculateKODE06 : ICalculate
    {
        /// <summary>
        /// Implements: ICalculate.FormName
        /// </summary>
        public string FormName
        {
            // The identifier returned here is the same "KODE06" prefix carried by every key this
            // class writes into D, such as "KODE06_T_1_1_1".
            get
            {
                return "KODE06";
            }
        }

        /// <summary>
        /// Implements: ICalculate.Calculate
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            #region 宣言
            // Compared against 青色 and 白色 in every branch below; when it equals neither, each
            // branch falls through to its else and every target field is cleared.
            Table_KKIHON.AoSiro ao;//ＫＫＩＨＯＮ．申告書の種類が青色か白色かの区分
            bool SEIZOU;//決算【製造原価人】が使われているか
            // Gates columns 6 to 9 of rows 1 to 5 on a blue return; it is set from the selection
            // of form KOA241, while the values it lets through are read from KOA242 fields.
            bool HANKUBA;//決算【販売管理費（その１）】が使われているか
            // Gates only column 10 on a blue return; it is set from the selection of KOA221 and
            // admits KOA222 fields.
            bool HANKUBB;//決算【販売管理費（その２）】が使われているか
            // On a white return this admits KOA111 fields into columns 1 to 3 of rows 1 to 3.
            bool JYUTORI;//集計【事業所得の金額（農業以外）】が使われているか
            // On a white return this admits KOA121 fields into columns 4 to 7 of rows 1 to 3.
            bool JYUTORII;//集計【事業所得の金額（農業）】が使われているか
            // On a white return this admits KOA131 fields into columns 8 and 9 of rows 1 to 3.
            bool JYUTORIII;//集計【不動産所得の金額（青）】が使われているか
            #endregion
            // The try block wraps every read and write below, so a failure anywhere surfaces as
            // one LambdaException; fields written before the failure keep their new values, since
            // nothing here restores them.
            try
            {
                //## ＫＫＩＨＯＮより取得
                ao = Table_KKIHON.GetAoSiroKubun(D);

                //## 使用フォームより取得
                SEIZOU = MenuUtility.IsFormSelected(D, "KOA211", "KESSAN");
                // Each KESSAN check names a form code ending in 1 (KOA211, KOA221, KOA241), while
                // the fields copied below come from the matching code ending in 2, so a selected
                // KOA211 is what lets KOA212 values through.
                HANKUBB = MenuUtility.IsFormSelected(D, "KOA221", "KESSAN");
                HANKUBA = MenuUtility.IsFormSelected(D, "KOA241", "KESSAN");
                // The three SYUSHI checks gate the white-return sources, and unlike the KESSAN
                // ones the fields copied later come from these same form codes.
                JYUTORI = MenuUtility.IsFormSelected(D, "KOA111", "SYUSHI");
                JYUTORII = MenuUtility.IsFormSelected(D, "KOA121", "SYUSHI");
                JYUTORIII = MenuUtility.IsFormSelected(D, "KOA131", "SYUSHI");

                #region 一枚目ー上段
                {
                    #region 項目DataKind.名称１
                    // Row 1 holds strings through .S. For a blue return columns 1–5 copy
                    // KOA212_T_4_1_1 to _5 when SEIZOU is set, columns 6–9 copy KOA242_T_5_1_1 to
                    // _4 when HANKUBA is set, and column 10 copies KOA222_T_3_1_1 when HANKUBB is
                    // set. Example: blue with SEIZOU true puts KOA212_T_4_1_1 into KODE06_T_1_1_1.
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        // The source string is assigned as it stands, with no trimming or length
                        // check, so whatever KOA212 holds in this cell appears in this column.
                        D["KODE06_T_1_1_1"].S = D["KOA212_T_4_1_1"].S;
                    }
                    else if ((ao ==
Table_KKIHON.AoSiro.白色) && JYUTORI)
                    {
                        // For a white return the column index restarts at 1 for each source:
                        // columns 1–3 take KOA111_T_5_1_1 to _3, columns 4–7 take KOA121_T_5_1_1
                        // to _4, and columns 8–9 take KOA131_T_5_1_1 to _2.
                        D["KODE06_T_1_1_1"].S = D["KOA111_T_5_1_1"].S;
                    }
                    else
                    {
                        // Clearing instead of leaving the field untouched matters because row 5
                        // later tests this name for being non-empty; a name already in D would
                        // otherwise still count after its source form was deselected.
                        D["KODE06_T_1_1_1"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称２
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_1_2"].S = D["KOA212_T_4_1_2"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI)
                    {
                        D["KODE06_T_1_1_2"].S = D["KOA111_T_5_1_2"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_1_2"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称３
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_1_3"].S = D["KOA212_T_4_1_3"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI)
                    {
                        D["KODE06_T_1_1_3"].S = D["KOA111_T_5_1_3"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_1_3"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称４
                    // Column 4 is where the white source switches from KOA111 under JYUTORI to
                    // KOA121 under JYUTORII, while the blue source stays KOA212 under SEIZOU
                    // through column 5, so the two gates for one column come from different flags.
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_1_4"].S = D["KOA212_T_4_1_4"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_1_4"].S = D["KOA121_T_5_1_1"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_1_4"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称５
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_1_5"].S = D["KOA212_T_4_1_5"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_1_5"].S = D["KOA121_T_5_1_2"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_1_5"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称６
                    // From column 6 the blue source becomes KOA242, numbered from 1 again: column
                    // 6 reads KOA242_T_5_1_1 and column 9 reads KOA242_T_5_1_4.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_1_6"].S = D["KOA242_T_5_1_1"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_1_6"].S = D["KOA121_T_5_1_3"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_1_6"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称７
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_1_7"].S = D["KOA242_T_5_1_2"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_1_7"].S = D["KOA121_T_5_1_4"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_1_7"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称８
                    // Column 8 starts the KOA131 white source under JYUTORIII, so column 8 takes
                    // KOA131_T_5_1_1 and column 9 takes KOA131_T_5_1_2.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_1_8"].S = D["KOA242_T_5_1_3"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORIII)
                    {
                        D["KODE06_T_1_1_8"].S = D["KOA131_T_5_1_1"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_1_8"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称９
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_1_9"].S = D["KOA242_T_5_1_4"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORIII)
                    {
                        D["KODE06_T_1_1_9"].S = D["KOA131_T_5_1_2"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_1_9"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称10
                    // Column 10 has only a blue source, KOA222_T_3_1_1 under HANKUBB; on a white
                    // return it is always cleared, so its usage flag can never be 1 for white
                    // either.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBB)
                    {
                        D["KODE06_T_1_1_10"].S = D["KOA222_T_3_1_1"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_1_10"].S = "";
                    }
                    #endregion
                }
                #endregion
                #region 一枚目ー中段
                {
                    #region 項目DataKind.名称１
                    // Row 2 follows row 1's column layout with strings again, but the source
                    // sub-rows differ by form: blue reads KOA212_T_4_2_x, KOA242_T_5_2_x and
                    // KOA222_T_3_2_1, while white reads sub-row 3 of KOA111, KOA121 and KOA131.
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_2_1"].S = D["KOA212_T_4_2_1"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI)
                    {
                        // The white source for row 2 is KOA111_T_5_3_x rather than _5_2_x, so rows
                        // 1 and 2 of this form map to sub-rows 1 and 3 of the white sources.
                        D["KODE06_T_1_2_1"].S = D["KOA111_T_5_3_1"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_1"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称２
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_2_2"].S = D["KOA212_T_4_2_2"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI)
                    {
                        D["KODE06_T_1_2_2"].S = D["KOA111_T_5_3_2"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_2"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称３
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_2_3"].S = D["KOA212_T_4_2_3"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI)
                    {
                        D["KODE06_T_1_2_3"].S = D["KOA111_T_5_3_3"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_3"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称４
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_2_4"].S = D["KOA212_T_4_2_4"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_2_4"].S = D["KOA121_T_5_3_1"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_4"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称５
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_2_5"].S = D["KOA212_T_4_2_5"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_2_5"].S = D["KOA121_T_5_3_2"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_5"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称６
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_2_6"].S = D["KOA242_T_5_2_1"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_2_6"].S = D["KOA121_T_5_3_3"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_6"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称７
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_2_7"].S = D["KOA242_T_5_2_2"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_2_7"].S = D["KOA121_T_5_3_4"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_7"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称８
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_2_8"].S = D["KOA242_T_5_2_3"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORIII)
                    {
                        D["KODE06_T_1_2_8"].S = D["KOA131_T_5_3_1"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_8"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称９
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_2_9"].S = D["KOA242_T_5_2_4"].S;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORIII)
                    {
                        D["KODE06_T_1_2_9"].S = D["KOA131_T_5_3_2"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_9"].S = "";
                    }
                    #endregion
                    #region 項目DataKind.名称10
                    // Column 10 of row 2 reads KOA222_T_3_2_1; the final index stays 1 because
                    // KOA222 feeds only this single column.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBB)
                    {
                        D["KODE06_T_1_2_10"].S = D["KOA222_T_3_2_1"].S;
                    }
                    else
                    {
                        D["KODE06_T_1_2_10"].S = "";
                    }
                    #endregion
                }
                #endregion
                #region 一枚目ー下段
                {
                    #region 項目DataKind.名称１
                    // Row 3 switches from strings to amounts through .C and clears to 0 instead of
                    // "". Blue sources move to sub-row 4 (KOA212_T_4_4_x, KOA242_T_5_4_x,
                    // KOA222_T_3_4_1) and white ones to KOA111_T_5_4_x, KOA121_T_5_4_x and
                    // KOA131_T_5_4_x.
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        // Only the .C value is copied; a negative source amount arrives unchanged,
                        // whereas the usage test below looks only at row 4 and treats 0 or less
                        // there as not in use.
                        D["KODE06_T_1_3_1"].C = D["KOA212_T_4_4_1"].C;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI)
                    {
                        D["KODE06_T_1_3_1"].C = D["KOA111_T_5_4_1"].C;
                    }
                    else
                    {
                        // Row 3's amount is not consulted by the usage row, so clearing it only
                        // keeps a deselected source's figure from staying in this column.
                        D["KODE06_T_1_3_1"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称２
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_3_2"].C = D["KOA212_T_4_4_2"].C;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI)
                    {
                        D["KODE06_T_1_3_2"].C = D["KOA111_T_5_4_2"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_3_2"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称３
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_3_3"].C = D["KOA212_T_4_4_3"].C;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI)
                    {
                        D["KODE06_T_1_3_3"].C = D["KOA111_T_5_4_3"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_3_3"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称４
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_3_4"].C = D["KOA212_T_4_4_4"].C;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_3_4"].C = D["KOA121_T_5_4_1"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_3_4"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称５
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_3_5"].C = D["KOA212_T_4_4_5"].C;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_3_5"].C = D["KOA121_T_5_4_2"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_3_5"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称６
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_3_6"].C = D["KOA242_T_5_4_1"].C;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_3_6"].C = D["KOA121_T_5_4_3"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_3_6"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称７
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_3_7"].C = D["KOA242_T_5_4_2"].C;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII)
                    {
                        D["KODE06_T_1_3_7"].C = D["KOA121_T_5_4_4"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_3_7"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称８
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_3_8"].C = D["KOA242_T_5_4_3"].C;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORIII)
                    {
                        D["KODE06_T_1_3_8"].C = D["KOA131_T_5_4_1"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_3_8"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称９
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_3_9"].C = D["KOA242_T_5_4_4"].C;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORIII)
                    {
                        D["KODE06_T_1_3_9"].C = D["KOA131_T_5_4_2"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_3_9"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称10
                    // Column 10's row-3 amount again has no white source and is 0 on every white
                    // return.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBB)
                    {
                        D["KODE06_T_1_3_10"].C = D["KOA222_T_3_4_1"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_3_10"].C = 0;
                    }
                    #endregion
                }
                #endregion
                #region 二枚目
                #region 事業所名称
                {
                    #region 項目DataKind.名称１
                    // Row 4 is filled only for a blue return and reads sub-row 7 (KOA212_T_4_7_x,
                    // KOA242_T_5_7_x, KOA222_T_3_7_1); with no else-if branch here, every column
                    // of this row is 0 on a white return.
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        // Sub-row 7 of KOA212 is read only for this row; no white-return source
                        // supplies a value for it.
                        D["KODE06_T_1_4_1"].C = D["KOA212_T_4_7_1"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_1"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称２
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_4_2"].C = D["KOA212_T_4_7_2"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_2"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称３
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_4_3"].C = D["KOA212_T_4_7_3"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_3"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称４
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_4_4"].C = D["KOA212_T_4_7_4"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_4"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称５
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU)
                    {
                        D["KODE06_T_1_4_5"].C = D["KOA212_T_4_7_5"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_5"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称６
                    // Columns 6–9 of row 4 come from KOA242_T_5_7_1 to _4 under HANKUBA, the same
                    // flag that filled their row-1 names.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_4_6"].C = D["KOA242_T_5_7_1"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_6"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称７
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_4_7"].C = D["KOA242_T_5_7_2"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_7"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称８
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_4_8"].C = D["KOA242_T_5_7_3"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_8"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称９
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA)
                    {
                        D["KODE06_T_1_4_9"].C = D["KOA242_T_5_7_4"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_9"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称10
                    // Column 10's row-4 amount comes from KOA222_T_3_7_1 and is the value the
                    // usage test for column 10 requires to be above zero.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBB)
                    {
                        D["KODE06_T_1_4_10"].C = D["KOA222_T_3_7_1"].C;
                    }
                    else
                    {
                        D["KODE06_T_1_4_10"].C = 0;
                    }
                    #endregion
                }
                #endregion

                #region 使用
                {
                    #region 項目DataKind.名称１
                    // The 1-or-0 usage flag depends on fields this method has just written, so
                    // this block must stay after rows 1 and 4. Blue needs the column's gate, a
                    // non-empty row-1 name and a row-4 amount above 0; white needs only its gate
                    // and the name, since row 4 is always 0 on white. Example: blue, SEIZOU true,
                    // a name present but KOA212_T_4_7_1 equal to 0, gives 0; the same name on a
                    // white return with JYUTORI true gives 1.
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU && (D["KODE06_T_1_1_1"].S != "") && (D["KODE06_T_1_4_1"].C > 0))
                    {
                        //青色で製造原価が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_1"].C = 1;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI && (D["KODE06_T_1_1_1"].S != ""))
                    {
                        //白色で事業所得（農業以外）の申告に入る
                        D["KODE06_T_1_5_1"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_1"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称２
                    // Each column repeats column 1's test with its own index, so the name and
                    // row-4 amount checked always belong to the same column as the flag being set.
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU && (D["KODE06_T_1_1_2"].S != "") && (D["KODE06_T_1_4_2"].C > 0))
                    {
                        //青色で製造原価が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_2"].C = 1;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI && (D["KODE06_T_1_1_2"].S != ""))
                    {
                        //白色で事業所得（農業以外）の申告に入る
                        D["KODE06_T_1_5_2"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_2"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称３
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU && (D["KODE06_T_1_1_3"].S != "") && (D["KODE06_T_1_4_3"].C > 0))
                    {
                        //青色で製造原価が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_3"].C = 1;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORI && (D["KODE06_T_1_1_3"].S != ""))
                    {
                        //白色で事業所得（農業以外）の申告に入る
                        D["KODE06_T_1_5_3"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_3"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称４
                    // From column 4 the white test switches to JYUTORII, matching the gate that
                    // filled this column's name, so a name can only pass under the same flag that
                    // let it be copied.
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU && (D["KODE06_T_1_1_4"].S != "") && (D["KODE06_T_1_4_4"].C > 0))
                    {
                        //青色で製造原価が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_4"].C = 1;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII && (D["KODE06_T_1_1_4"].S != ""))
                    {
                        //白色で事業所得（農業）の申告に入る
                        D["KODE06_T_1_5_4"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_4"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称５
                    if ((ao == Table_KKIHON.AoSiro.青色) && SEIZOU && (D["KODE06_T_1_1_5"].S != "") && (D["KODE06_T_1_4_5"].C > 0))
                    {
                        //青色で製造原価が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_5"].C = 1;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII && (D["KODE06_T_1_1_5"].S != ""))
                    {
                        //白色で事業所得（農業）の申告に入る
                        D["KODE06_T_1_5_5"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_5"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称６
                    // The blue gate here is HANKUBA, the same flag that let KOA242 fill columns 6
                    // to 9 of rows 1 and 4.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA && (D["KODE06_T_1_1_6"].S != "") && (D["KODE06_T_1_4_6"].C > 0))
                    {
                        //青色で販売管理費が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_6"].C = 1;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII && (D["KODE06_T_1_1_6"].S != ""))
                    {
                        //白色で事業所得（農業）の申告に入る
                        D["KODE06_T_1_5_6"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_6"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称７
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA && (D["KODE06_T_1_1_7"].S != "") && (D["KODE06_T_1_4_7"].C > 0))
                    {
                        //青色で販売管理費が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_7"].C = 1;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORII && (D["KODE06_T_1_1_7"].S != ""))
                    {
                        //白色で事業所得（農業）の申告に入る
                        D["KODE06_T_1_5_7"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_7"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称８
                    // Columns 8 and 9 test JYUTORIII on a white return, matching their KOA131
                    // source.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA && (D["KODE06_T_1_1_8"].S != "") && (D["KODE06_T_1_4_8"].C > 0))
                    {
                        //青色で販売管理費が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_8"].C = 1;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORIII && (D["KODE06_T_1_1_8"].S != ""))
                    {
                        //白色で不動産所得の申告に入る
                        D["KODE06_T_1_5_8"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_8"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称９
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBA && (D["KODE06_T_1_1_9"].S != "") && (D["KODE06_T_1_4_9"].C > 0))
                    {
                        //青色で販売管理費が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_9"].C = 1;
                    }
                    else if ((ao == Table_KKIHON.AoSiro.白色) && JYUTORIII && (D["KODE06_T_1_1_9"].S != ""))
                    {
                        //白色で不動産所得の申告に入る
                        D["KODE06_T_1_5_9"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_9"].C = 0;
                    }
                    #endregion
                    #region 項目DataKind.名称10
                    // Column 10 has no white branch, so on a white return its flag is always 0, in
                    // line with its name and amounts being cleared earlier.
                    if ((ao == Table_KKIHON.AoSiro.青色) && HANKUBB && (D["KODE06_T_1_1_10"].S != "") && (D["KODE06_T_1_4_10"].C > 0))
                    {
                        //青色で販売管理費が有効で一枚目が記載されている場合
                        D["KODE06_T_1_5_10"].C = 1;
                    }
                    else
                    {
                        //上記以外は使用しない
                        D["KODE06_T_1_5_10"].C = 0;
                    }
                    #endregion
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // The inner exception is kept, so the first error and its stack trace stay
                // reachable from the LambdaException; the message names only the form, not the
                // field that failed.
                throw new LambdaException("KODE06 Calc Error", ex);
            }
        }
    }
}
