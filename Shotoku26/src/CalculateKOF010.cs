/*
 * Fills the KOF010 fields of the shared DataManager from values already held under other form
 * prefixes (KKIHON, KOA0xx, KOB010, KOB100, KODE09), working down the form in one pass. The
 * KKIHON_T_1_22_1 kind chooses, section by section, which sources feed each line or whether the
 * line is zeroed. Later sections read KOF010 fields written earlier in the same call, so the order
 * of the blocks matters. Several locals are reused as scratch values partway through, and any
 * exception is rewrapped as a LambdaException.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    class CalculateKOF010 : ICalculate
    {
        public string FormName
        {
            get
            {
                // Form key of the fields this calculator writes; every field it assigns uses this
                // prefix.
                return "KOF010";
            }
        }

        /// <summary>
        /// データ計算メソッド。すべてのデータ計算はこのメソッドで行う。
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // Each assignment writes straight into D, so if a step throws, the fields set before
            // it stay written when the LambdaException leaves.
            try
            {
                // The integer kind is compared with Table_KKIHON.SinkokuKind values in every
                // switch below. The first switch has no default, so a value outside its four cases
                // leaves KOF010_T_1_1_1 as it was.
                int zeigakuKeisanKubun = D["KKIHON_T_1_22_1"].I;

                // 計算書が押されているか
                Boolean kasanKeisanFormOpen = MenuUtility.IsFormSelected(D, "KOB010", "KEISAN");
                // 決算書が押されているか
                Boolean kessanFormOpen = MenuUtility.IsFormSelected(D, "KOA211", "KESSAN");
                // 所得調整申告書が押されているか
                Boolean shotokuChouseiFormOpen = MenuUtility.IsFormSelected(D, "KOB100", "KEISAN");

                /* 課税金額計算 */
                decimal karigashikata = kasanKeisanFormOpen ? Utility.NegativeToZero(D["KOB010_T_2_5_3"].C - D["KOB010_T_2_5_4"].C) : 0;
                // genkaShokyakuHi, karigashikata and shotokuzeiGakuNo hold these meanings only
                // until the deduction blocks further down overwrite them with unrelated results.
                decimal genkaShokyakuHi = Utility.NegativeToZero(D["KOA021_T_2_7_12"].C);
                // Base amount shared by the 一般B and 分離 cases of the next four switches;
                // karigashikata takes part only when the KOB010 calculation form is selected,
                // otherwise it is 0.
                decimal shotokuzeiGakuNo = Utility.NegativeToZero(D["KOA021_T_2_7_14"].C - D["KOA021_T_2_6_8"].C - genkaShokyakuHi - karigashikata);

                /* 第一表AB 税額控除計算 */
                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.損失:
                        D["KOF010_T_1_1_1"].C = 0;
                        break;
                    case (int)Table_KKIHON.SinkokuKind.一般A:
                        // 一般A takes its line from KOA011 rather than from the shotokuzeiGakuNo
                        // base computed above.
                        D["KOF010_T_1_1_1"].C = D["KOA011_T_2_1_7"].C - D["KOA021_T_2_6_8"].C - D["KOA011_T_2_1_6"].C;
                        break;
                    case (int)Table_KKIHON.SinkokuKind.一般B:
                        D["KOF010_T_1_1_1"].C = shotokuzeiGakuNo;
                        break;
                    case (int)Table_KKIHON.SinkokuKind.分離:
                        // 分離 adds the KOA026_T_2_8_4 amount on top of the shared base; the
                        // switches at 76 and 92 split these two parts apart again.
                        D["KOF010_T_1_1_1"].C = shotokuzeiGakuNo + D["KOA026_T_2_8_4"].C;
                        break;
                }

                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.一般A:
                        // Only 一般A reads KOA012; 損失 is zeroed, and every other kind, including
                        // values matching no named case, falls to default and takes
                        // KOA024_T_10_1_16.
                        D["KOF010_T_1_1_2"].C = D["KOA012_T_1_1_18"].C;
                        break;
                    case (int)Table_KKIHON.SinkokuKind.損失:
                        D["KOF010_T_1_1_2"].C = 0;
                        break;
                    default:
                        D["KOF010_T_1_1_2"].C = D["KOA024_T_10_1_16"].C;
                        break;
                }

                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.一般A:
                    case (int)Table_KKIHON.SinkokuKind.一般B:
                        D["KOF010_T_1_1_3"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_1_1_1"].C - D["KOF010_T_1_1_2"].C), 3);
                        break;
                    case (int)Table_KKIHON.SinkokuKind.分離:
                        D["KOF010_T_1_1_3"].C = D["KOF010_T_1_1_2"].C <= shotokuzeiGakuNo ?
                            Utility.RoundDown(Utility.NegativeToZero(shotokuzeiGakuNo - D["KOF010_T_1_1_2"].C), 3) + Utility.RoundDown(Utility.NegativeToZero(D["KOA026_T_2_8_4"].C), 3) :
                            Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_1_1_1"].C - D["KOF010_T_1_1_2"].C), 3);
                        break;
                    default:
                        D["KOF010_T_1_1_3"].C = 0;
                        break;
                }   

                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.一般A:
                    case (int)Table_KKIHON.SinkokuKind.一般B:
                        D["KOF010_T_1_1_4"].C = CalcCommon.CalcZeigakuHyo(D["KOF010_T_1_1_3"].C);
                        break;
                    case (int)Table_KKIHON.SinkokuKind.分離:
                        D["KOF010_T_1_1_4"].C = (D["KOF010_T_1_1_2"].C <= shotokuzeiGakuNo) ?
                            CalcCommon.CalcZeigakuHyo(Utility.RoundDown(Utility.NegativeToZero(shotokuzeiGakuNo - D["KOF010_T_1_1_2"].C), 3)) + Utility.RoundDown(Utility.RoundDown(Utility.NegativeToZero(D["KOA026_T_2_8_4"].C), 3) * 0.15M, 0) :
                            Utility.RoundDown(Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_1_1_1"].C - D["KOF010_T_1_1_2"].C), 3) * 0.15M, 0);
                        break;
                    default:
                        D["KOF010_T_1_1_4"].C = 0;
                        break;
                }

                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.一般A:
                        // 一般A sums five KOA025 fields; default sums the same five plus
                        // KOA025_T_6_1_4.
                        D["KOF010_T_1_1_5"].C = D["KOA025_T_6_1_3"].C + D["KOA025_T_6_1_5"].C + D["KOA025_T_6_1_6"].C + D["KOA025_T_6_1_20"].C + D["KOA025_T_6_1_8"].C;
                        break;
                    case (int)Table_KKIHON.SinkokuKind.損失:
                        D["KOF010_T_1_1_5"].C = 0;
                        break;
                    default:
                        D["KOF010_T_1_1_5"].C = D["KOA025_T_6_1_3"].C + D["KOA025_T_6_1_4"].C + D["KOA025_T_6_1_5"].C + D["KOA025_T_6_1_6"].C + D["KOA025_T_6_1_20"].C + D["KOA025_T_6_1_8"].C;
                        break;
                }

                D["KOF010_T_1_1_6"].C = Utility.NegativeToZero(D["KOF010_T_1_1_4"].C - D["KOF010_T_1_1_5"].C);
                D["KOF010_T_1_1_7"].C = (zeigakuKeisanKubun == (int)Table_KKIHON.SinkokuKind.損失) ? 0 : D["KOA025_T_6_1_11"].C;
                D["KOF010_T_1_1_8"].C = Utility.NegativeToZero(D["KOF010_T_1_1_6"].C - D["KOF010_T_1_1_7"].C);

                // The difference is scaled by 100/102.1 and rounded up. Example: 1,021 becomes
                // 1,000.
                D["KOF010_T_1_1_9"].C = (zeigakuKeisanKubun == (int)Table_KKIHON.SinkokuKind.損失) ? 0 :
                    Utility.RoundUp(((D["KOA025_T_6_1_13"].C - D["KOA025_T_6_2_4"].C) * 100) / 102.1M, 0);
                D["KOF010_T_1_1_10"].C = Utility.NegativeToZero(Utility.RoundDown(D["KOF010_T_1_1_8"].C - D["KOF010_T_1_1_9"].C, 2));


                /* 税額控除超過額 */
                bool k_kaishi = D["KOA025_T_4_1_12"].S == "開始";
                bool k_haishi = D["KOA025_T_4_1_12"].S == "廃止";

                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.一般B:
                    case (int)Table_KKIHON.SinkokuKind.分離:
                            // For 一般B and 分離 the period defaults to month 1 day 1 through month 12
                            // day 31, and one end is replaced by the KOA025 month and day when the
                            // matching flag is set.
                            D["KOF010_T_2_1_2"].I = k_kaishi ? D["KOA025_T_4_2_12"].I : 1; // 事業年度 自月
                            D["KOF010_T_2_1_3"].I = k_kaishi ? D["KOA025_T_4_3_12"].I : 1; // 事業年度 自日
                            D["KOF010_T_2_1_4"].I = k_haishi ? D["KOA025_T_4_2_12"].I : 12; // 事業年度 至月
                            D["KOF010_T_2_1_5"].I = k_haishi ? D["KOA025_T_4_3_12"].I : 31; // 事業年度 至日
                            break;

                    default:
                            D["KOF010_T_2_1_2"].I = 0;
                            D["KOF010_T_2_1_3"].I = 0;
                            D["KOF010_T_2_1_4"].I = 0;
                            D["KOF010_T_2_1_5"].I = 0;
                            break;
                }

                // Month count, inclusive of both ends; 0 when either month is 0, which the default
                // branch above always produces. Example: start month 4 and end month 12 give 12 −
                // 4 + 1 = 9; the defaults give 12.
                D["KOF010_T_2_1_1"].I = (D["KOF010_T_2_1_2"].I * D["KOF010_T_2_1_4"].I == 0) ? 0 :
                                                Utility.NegativeToZero(D["KOF010_T_2_1_4"].I - D["KOF010_T_2_1_2"].I + 1);

                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.一般B:
                    case (int)Table_KKIHON.SinkokuKind.分離:
                        D["KOF010_T_2_3_1"].C = D["KOA021_T_2_6_1"].C;
                        break;
                    default:
                        D["KOF010_T_2_3_1"].C = 0;
                        break;
                }

                if (zeigakuKeisanKubun == (int)Table_KKIHON.SinkokuKind.一般B ||
                    zeigakuKeisanKubun == (int)Table_KKIHON.SinkokuKind.分離)
                {
                    if (D["KOF010_T_2_2_2"].S == "課税")
                    {
                        // A negative KOA025_T_4_2_9 is carried through as is; otherwise
                        // KOA021_T_2_6_3 is used. Anything other than "課税", or a kind other than
                        // 一般B or 分離, gives 0.
                        D["KOF010_T_2_3_2"].C = D["KOA025_T_4_2_9"].C < 0 ? D["KOA025_T_4_2_9"].C : D["KOA021_T_2_6_3"].C;
                    }
                    else
                    {
                        D["KOF010_T_2_3_2"].C = 0;
                    }
                }
                else
                {
                    D["KOF010_T_2_3_2"].C = 0;
                }
                        
                D["KOF010_T_2_3_3"].C = D["KOF010_T_2_3_1"].C + D["KOF010_T_2_3_2"].C;


                bool k_prevCarry = (D["KOF010_T_2_3_3"].C > 0);
                D["KOF010_T_2_3_4"].C = k_prevCarry ? D["KOA025_T_6_2_2"].C : 0;

                if (k_prevCarry)
                {
                    // a counts only when Table_KKIHON.GetAoSiroKubun reports 青色, and b only when
                    // the "課税" flag is set; their sum is capped at 650,000.
                    decimal a = (Table_KKIHON.GetAoSiroKubun(D) == Table_KKIHON.AoSiro.青色 ? D["KOA211_T_2_5_11"].C : 0);
                    decimal b = (D["KOF010_T_2_2_2"].S == "課税" ? D["KOA025_T_4_2_10"].C : 0);
                    D["KOF010_T_2_3_5"].C = Math.Min(a + b, 650000);
                }
                else
                {
                    D["KOF010_T_2_3_5"].C = 0;
                }

                D["KOF010_T_2_3_6"].C = k_prevCarry ? D["KOA025_T_6_2_2"].C + D["KOA025_T_4_2_3"].C : 0;
                D["KOF010_T_2_3_7"].C = k_prevCarry ? D["KOA025_T_4_2_8"].C : 0;
                D["KOF010_T_2_3_8"].C = Utility.NegativeToZero(D["KOF010_T_2_3_3"].C + D["KOF010_T_2_3_4"].C + D["KOF010_T_2_3_5"].C - D["KOF010_T_2_3_6"].C - D["KOF010_T_2_3_7"].C);

                D["KOF010_T_2_3_9"].C = k_prevCarry ? D["KOA025_T_6_2_6"].C : 0;
                D["KOF010_T_2_3_11"].C = k_prevCarry ? D["KOA025_T_4_2_11"].C : 0;

                // Scales 2,900,000 by the month count from 145 before rounding up with digit
                // argument 3. Example: 12 months give exactly 2,900,000 and 9 months give
                // 2,175,000.
                D["KOF010_T_2_3_12"].C = k_prevCarry ? Utility.RoundUp(D["KOF010_T_2_1_1"].C * 2900000 / 12, 3) : 0;
                D["KOF010_T_2_3_13"].C = D["KOF010_T_2_3_9"].C + D["KOF010_T_2_3_10"].C + D["KOF010_T_2_3_11"].C + D["KOF010_T_2_3_12"].C;

                D["KOF010_T_2_3_14"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_2_3_8"].C - D["KOF010_T_2_3_13"].C), 3);


                // 税額控除合計額
                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.一般A:
                        // The label string records which source line T_3_1_1 was copied from;
                        // other kinds leave both empty and 0.
                        D["KOF010_T_3_0_1"].S = "第一表⑤";
                        D["KOF010_T_3_1_1"].C = D["KOA011_T_2_1_7"].C;
                        break;
                    case (int)Table_KKIHON.SinkokuKind.一般B:
                    case (int)Table_KKIHON.SinkokuKind.分離:
                        D["KOF010_T_3_0_1"].S = "第一表⑨";
                        D["KOF010_T_3_1_1"].C = D["KOA021_T_2_7_14"].C;
                        break;
                    default:
                        D["KOF010_T_3_0_1"].S = "";
                        D["KOF010_T_3_1_1"].C = 0;
                        break;
                }

                D["KOF010_T_3_1_2"].C = D["KOA025_T_4_2_5"].C;
                D["KOF010_T_3_1_3"].C = D["KOA025_T_4_2_42"].C;
                // Total for the first income category; the cascade at 482 measures this against
                // the deduction total in T_3_2_14.
                D["KOF010_T_3_1_4"].C = D["KOF010_T_3_1_1"].C + D["KOF010_T_3_1_2"].C + D["KOF010_T_3_1_3"].C;

                decimal su2 = 0;
                decimal su3 = 0;
                // su2 and su3 split KOA028_T_2_6_22 at su4. Only the 損失 case below reads them, and
                // both are reused after that.
                decimal su4 = Utility.NegativeToZero(D["KOA027_T_1_5_17"].C - D["KOA026_T_2_5_2"].C);

                // Values below su4 go wholly to su3. Otherwise su3 takes su4 and su2 takes the
                // excess. Example: 300 with su4 200 gives su2 100 and su3 200; 150 gives su2 0 and
                // su3 150.
                if (D["KOA028_T_2_6_22"].C < su4)
                {
                    su2 = 0;
                    su3 = D["KOA028_T_2_6_22"].C;
                }
                else
                {
                    su2 = D["KOA028_T_2_6_22"].C - su4;
                    su3 = su4;
                }

                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.分離:
                        // 分離 copies nine income lines from KOA026, 損失 builds them from KOA028 plus
                        // the su2/su3 split, and all other kinds zero them.
                        D["KOF010_T_3_1_5"].C = D["KOA026_T_1_7_1"].C;
                        D["KOF010_T_3_1_6"].C = D["KOA026_T_1_7_2"].C;
                        D["KOF010_T_3_1_7"].C = D["KOA026_T_1_7_4"].C;
                        D["KOF010_T_3_1_8"].C = D["KOA026_T_1_7_5"].C;
                        D["KOF010_T_3_1_9"].C = D["KOA026_T_1_7_6"].C;
                        D["KOF010_T_3_1_10"].C = D["KOA026_T_2_8_1"].C;
                        D["KOF010_T_3_1_11"].C = D["KOA026_T_2_8_2"].C;
                        D["KOF010_T_3_1_12"].C = D["KOA026_T_2_8_4"].C;
                        D["KOF010_T_3_1_13"].C = D["KOA026_T_2_8_3"].C;
                        break;
                    case (int)Table_KKIHON.SinkokuKind.損失:
                        D["KOF010_T_3_1_5"].C = D["KOA028_T_4_3_1"].C;
                        D["KOF010_T_3_1_6"].C = D["KOA028_T_4_3_2"].C;
                        D["KOF010_T_3_1_7"].C = D["KOA028_T_4_3_3"].C;
                        D["KOF010_T_3_1_8"].C = D["KOA028_T_4_3_4"].C;
                        D["KOF010_T_3_1_9"].C = D["KOA028_T_4_3_5"].C;
                        D["KOF010_T_3_1_10"].C = su2;
                        D["KOF010_T_3_1_11"].C = su3;
                        D["KOF010_T_3_1_12"].C = D["KOA028_T_2_9_22"].C;
                        D["KOF010_T_3_1_13"].C = D["KOA028_T_2_7_22"].C;
                        break;
                    default:
                        D["KOF010_T_3_1_5"].C = 0;
                        D["KOF010_T_3_1_6"].C = 0;
                        D["KOF010_T_3_1_7"].C = 0;
                        D["KOF010_T_3_1_8"].C = 0;
                        D["KOF010_T_3_1_9"].C = 0;
                        D["KOF010_T_3_1_10"].C = 0;
                        D["KOF010_T_3_1_11"].C = 0;
                        D["KOF010_T_3_1_12"].C = 0;
                        D["KOF010_T_3_1_13"].C = 0;
                        break;
                }

                switch (zeigakuKeisanKubun)
                {
                    case (int)Table_KKIHON.SinkokuKind.分離:
                        D["KOF010_T_3_1_14"].C = D["KOA026_T_3_6_1"].C;
                        D["KOF010_T_3_1_15"].C = D["KOA026_T_3_6_2"].C;
                        break;
                    default:
                        D["KOF010_T_3_1_14"].C = 0;
                        D["KOF010_T_3_1_15"].C = 0;
                        break;
                }

                D["KOF010_T_3_1_16"].C = D["KOA024_T_1_0_1"].C + D["KOF010_T_3_1_3"].C + D["KOF010_T_3_1_2"].C;
                D["KOF010_T_3_1_17"].C = D["KOA024_T_1_0_2"].C + D["KOF010_T_3_1_3"].C + D["KOF010_T_3_1_2"].C;
                decimal su7 = Utility.NegativeToZero(D["KOA024_T_1_3_2"].C - Utility.RoundDown(D["KOF010_T_3_1_16"].C * 0.1M, 0));

                D["KOF010_T_3_2_1"].C = Math.Max(su7, D["KOA024_T_1_5_4"].C);
                decimal su8 = Math.Min(Utility.NegativeToZero(Utility.RoundDown(D["KOF010_T_3_1_16"].C * 0.05M, 0)), 100000);
                D["KOF010_T_3_2_2"].C = Math.Min(Utility.NegativeToZero(D["KOA024_T_2_3_1"].C - su8), 2000000);
                D["KOF010_T_3_2_3"].C = D["KOA024_T_10_1_3"].C;
                D["KOF010_T_3_2_4"].C = D["KOA024_T_10_1_4"].C;

                // 社員 1
                decimal su9 = 0;
                decimal su10 = D["KOA024_T_5_4_6"].C;
                // Bracket formula reused for su15 below: up to 15,000 the whole amount; to 40,000
                // half plus 7,500; to 70,000 a quarter plus 17,500; above that 35,000. The pieces
                // meet at the edges: 15,000, then 27,500 at 40,000, then 35,000 at 70,000.
                if (su10 <= 15000)
                {
                    su9 = su10;
                }
                else if (15000 < su10 && su10 <= 40000)
                {
                    su9 = Utility.RoundUp(su10 * 50 / 100, 0) + 7500;
                }
                else if (40000 < su10 && su10 <= 70000)
                {
                    su9 = Utility.RoundUp(su10 * 25 / 100, 0) + 17500;
                }
                else
                {
                    su9 = 35000;
                }

                decimal su11 = 0;
                decimal su12 = D["KOA024_T_5_4_16"].C;
                // Lower-scale version also used for su16 and su18: up to 12,000 whole; to 32,000
                // half plus 6,000; to 56,000 a quarter plus 14,000; above that 28,000. It gives
                // 12,000 at 12,000, 22,000 at 32,000, and 28,000 at 56,000.
                if (su12 <= 12000)
                {
                    su11 = su12;
                }
                else if (12000 < su12 && su12 <= 32000)
                {
                    su11 = Utility.RoundUp(su12 * 50 / 100, 0) + 6000;
                }
                else if (32000 < su12 && su12 <= 56000)
                {
                    su11 = Utility.RoundUp(su12 * 25 / 100, 0) + 14000;
                }
                else
                {
                    su11 = 28000;
                }

                // The larger-scale result stands alone when it already reaches 28,000; otherwise
                // the two results are added and capped at 28,000. Example: 20,000 and 12,000 give
                // 28,000.
                decimal su13 = su9 >= 28000 ? su9 : (su9 + su11 < 28000 ? su9 + su11 : 28000);
                // 社員 2
                karigashikata = 0;
                decimal su15 = D["KOA024_T_5_2_6"].C;
                if (su15 <= 15000)
                {
                    karigashikata = su15;
                }
                else if (15000 < su15 && su15 <= 40000)
                {
                    karigashikata = Utility.RoundUp(su15 * 50 / 100, 0) + 7500;
                }
                else if (40000 < su15 && su15 <= 70000)
                {
                    karigashikata = Utility.RoundUp(su15 * 25 / 100, 0) + 17500;
                }
                else
                {
                    karigashikata = 35000;
                }


                // genkaShokyakuHi is likewise reused as the second bracket result for this pair.
                genkaShokyakuHi = 0;
                decimal su16 = D["KOA024_T_5_2_16"].C;
                if (su16 <= 12000)
                {
                    genkaShokyakuHi = su16;
                }
                else if (12000 < su16 && su16 <= 32000)
                {
                    genkaShokyakuHi = Utility.RoundUp(su16 * 50 / 100, 0) + 6000;
                }
                else if (32000 < su16 && su16 <= 56000)
                {
                    genkaShokyakuHi = Utility.RoundUp(su16 * 25 / 100, 0) + 14000;
                }
                else
                {
                    genkaShokyakuHi = 28000;
                }


                // Same combine rule as su13, applied to the second pair.
                decimal su17 = karigashikata >= 28000 ? karigashikata : (karigashikata + genkaShokyakuHi < 28000 ? karigashikata + genkaShokyakuHi : 28000);

                // shotokuzeiGakuNo is reused for a third bracket result. It is not combined with a
                // partner and enters the 70,000 cap at 404 directly.
                shotokuzeiGakuNo = 0;
                decimal su18 = D["KOA024_T_5_6_16"].C;
                if (su18 <= 12000)
                {
                    shotokuzeiGakuNo = su18;
                }
                else if (12000 < su18 && su18 <= 32000)
                {
                    shotokuzeiGakuNo = Utility.RoundUp(su18 * 50 / 100, 0) + 6000;
                }
                else if (32000 < su18 && su18 <= 56000)
                {
                    shotokuzeiGakuNo = Utility.RoundUp(su18 * 25 / 100, 0) + 14000;
                }
                else
                {
                    shotokuzeiGakuNo = 28000;
                }

                D["KOF010_T_3_2_5"].C = Math.Min(su13 + su17 + shotokuzeiGakuNo, 70000);

                // Half of the first amount, capped at 25,000. The second amount is taken whole up
                // to 5,000, then half plus 2,500 capped at 10,000 (5,000 at 5,000, the cap reached
                // at 15,000), and the total is capped at 25,000.
                decimal su19 = Math.Min(Utility.RoundUp(D["KOA024_T_6_2_5"].C * 50 / 100, 0), 25000);
                decimal su20 = 0;
                decimal su21 = D["KOA024_T_6_4_5"].C;

                if (su21 <= 5000)
                {
                    su20 = su21;
                }
                else
                {
                    su20 = Math.Min(Utility.RoundUp(su21 * 50 / 100, 0) + 2500, 10000);
                }

                D["KOF010_T_3_2_6"].C = Math.Min(su19 + su20, 25000);

                // Any string other than the three listed gives 0.
                switch (D["KOA024_T_8_1_5"].S)
                {
                    case "一般の寡婦":
                    case "寡夫":
                        D["KOF010_T_3_2_7"].C = 260000;
                        break;
                    case "特定の寡婦":
                        D["KOF010_T_3_2_7"].C = 300000;
                        break;
                    default:
                        D["KOF010_T_3_2_7"].C = 0;
                        break;
                }

                D["KOF010_T_3_2_8"].C = Utility.NegativeToZero(D["KOA024_T_10_1_9"].C - 10000);

                D["KOF010_T_3_2_9"].C = D["KODE09_T_1_3_13"].C;
                // Needs a non-empty KKIHON_T_2_1_2 and KKIHON_T_2_10_2 below 380,001. A "老人" or
                // "一般" entry then selects the amount, and any other entry gives 0.
                if (D["KKIHON_T_2_1_2"].S != "" && D["KKIHON_T_2_10_2"].C < 380001)
                {
                    switch (D["KKIHON_T_2_8_2"].S)
                    {
                        case "老人":
                            D["KOF010_T_3_2_10"].C = 380000;
                            break;
                        case "一般":
                            D["KOF010_T_3_2_10"].C = 330000;
                            break;
                        default:
                            D["KOF010_T_3_2_10"].C = 0;
                            break;
                    }
                }
                else
                {
                    D["KOF010_T_3_2_10"].C = 0;
                }

                if (D["KKIHON_T_2_1_2"].S != "" && D["KOF010_T_3_1_17"].C <= 10000000)
                {
                    decimal s10 = D["KKIHON_T_2_10_2"].C;
                    if (0 <= s10 && s10 <= 380000) D["KOF010_T_3_2_11"].C = 0;
                    else if (380001 <= s10 && s10 <= 449999) D["KOF010_T_3_2_11"].C = 330000;
                    else if (450000 <= s10 && s10 <= 499999) D["KOF010_T_3_2_11"].C = 310000;
                    else if (500000 <= s10 && s10 <= 549999) D["KOF010_T_3_2_11"].C = 260000;
                    else if (550000 <= s10 && s10 <= 599999) D["KOF010_T_3_2_11"].C = 210000;
                    else if (600000 <= s10 && s10 <= 649999) D["KOF010_T_3_2_11"].C = 160000;
                    else if (650000 <= s10 && s10 <= 699999) D["KOF010_T_3_2_11"].C = 110000;
                    else if (700000 <= s10 && s10 <= 749999) D["KOF010_T_3_2_11"].C = 60000;
                    else if (750000 <= s10 && s10 <= 759999) D["KOF010_T_3_2_11"].C = 30000;
                    else if (760000 <= s10) D["KOF010_T_3_2_11"].C = 0;
                }
                else
                {
                    D["KOF010_T_3_2_11"].C = 0;
                }
                D["KOF010_T_3_2_12"].C = D["KODE09_T_1_2_13"].C;

                D["KOF010_T_3_2_13"].C = 330000;
                // Deduction total that the cascade below consumes category by category.
                D["KOF010_T_3_2_14"].C = D["KOF010_T_3_2_1"].C + D["KOF010_T_3_2_2"].C + D["KOF010_T_3_2_3"].C + D["KOF010_T_3_2_4"].C + D["KOF010_T_3_2_5"].C + D["KOF010_T_3_2_6"].C + D["KOF010_T_3_2_7"].C + D["KOF010_T_3_2_8"].C + D["KOF010_T_3_2_9"].C + D["KOF010_T_3_2_10"].C + D["KOF010_T_3_2_11"].C + D["KOF010_T_3_2_12"].C + D["KOF010_T_3_2_13"].C;

                // 各別控除額
                decimal su22 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_4"].C, D["KOF010_T_3_2_14"].C));
                D["KOF010_T_4_1_1"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_4"].C - su22), 3);
                decimal su23 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_5"].C, D["KOF010_T_3_2_14"].C - su22));
                karigashikata = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_5"].C - su23), 3);
                decimal su24 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_6"].C, D["KOF010_T_3_2_14"].C - su22 - su23));
                shotokuzeiGakuNo = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_6"].C - su24), 3);
                D["KOF010_T_4_1_2"].C = karigashikata + shotokuzeiGakuNo;

                decimal su25 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_7"].C, D["KOF010_T_3_2_14"].C - (su22 + su23 + su24)));
                su2 = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_7"].C - su25), 3);
                decimal su26 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_8"].C, D["KOF010_T_3_2_14"].C - (su22 + su23 + su24 + su25)));
                su3 = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_8"].C - su26), 3);
                decimal su27 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_9"].C, D["KOF010_T_3_2_14"].C - (su22 + su23 + su24 + su25 + su26)));
                su4 = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_9"].C - su27), 3);
                D["KOF010_T_4_1_3"].C = su2 + su3 + su4;

                decimal su28 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_10"].C + D["KOF010_T_3_1_11"].C, D["KOF010_T_3_2_14"].C - (su22 + su23 + su24 + su25 + su26 + su27)));
                D["KOF010_T_4_1_4"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_10"].C + D["KOF010_T_3_1_11"].C - su28), 3);

                decimal su29 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_12"].C, D["KOF010_T_3_2_14"].C - (su22 + su23 + su24 + su25 + su26 + su27 + su28)));
                D["KOF010_T_4_1_5"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_12"].C - su29), 3);

                decimal su30 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_13"].C, D["KOF010_T_3_2_14"].C - (su22 + su23 + su24 + su25 + su26 + su27 + su28 + su29)));
                D["KOF010_T_4_1_6"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_13"].C - su30), 3);

                decimal su31 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_14"].C, D["KOF010_T_3_2_14"].C - (su22 + su23 + su24 + su25 + su26 + su27 + su28 + su29 + su30)));
                D["KOF010_T_4_1_7"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_14"].C - su31), 3);

                decimal su32 = Utility.NegativeToZero(Math.Min(D["KOF010_T_3_1_15"].C, D["KOF010_T_3_2_14"].C - (su22 + su23 + su24 + su25 + su26 + su27 + su28 + su29 + su30 + su31)));
                D["KOF010_T_4_1_8"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_3_1_15"].C - su32), 3);

                // Sum of all remainders after deductions, also copied to T_11_3_1 at 640.
                D["KOF010_T_4_1_9"].C = Utility.NegativeToZero(D["KOF010_T_4_1_1"].C + D["KOF010_T_4_1_2"].C + D["KOF010_T_4_1_3"].C + D["KOF010_T_4_1_4"].C + D["KOF010_T_4_1_5"].C + D["KOF010_T_4_1_6"].C + D["KOF010_T_4_1_7"].C + D["KOF010_T_4_1_8"].C);

                // 差引税額の計算 -ここから-
                bool sand = D["KOF010_T_3_1_17"].C <= 1250000;

                bool su33 = false;
                try
                {
                    // Compares the date from Table_KKIHON.GetNozeisyaBirthDay with a fixed era
                    // date built by Utility.WarekiToDateTime; any exception from either call
                    // counts as false.
                    su33 = Utility.WarekiToDateTime("平成", "7", "1", "3") <= Table_KKIHON.GetNozeisyaBirthDay(D);
                } catch(Exception)
                {
                    su33 = false;
                }
                bool sandSu33 = su33 || D["KODE09_T_1_3_1"].C > 0 || D["KOF010_T_3_2_7"].C > 0;

                // With a positive count n, the limit is (n + 1) × 350,000 + 320,000, otherwise
                // 350,000. Example: n = 2 gives 1,370,000.
                decimal su36 = D["KODE09_T_1_1_13"].C + D["KODE09_T_1_1_14"].C > 0 ? ((D["KODE09_T_1_1_13"].C + D["KODE09_T_1_1_14"].C + 1) * 350000 + 320000) : 350000;
                D["KOF010_T_4_0_0"].I = ((sand && sandSu33) || D["KOF010_T_3_1_16"].C <= su36) ? 0 : 1;

                D["KOF010_T_4_2_0"].C = 6.000M;
                D["KOF010_T_4_2_1"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_1"].C * D["KOF010_T_4_2_0"].C / 100, 0);
                D["KOF010_T_4_2_2"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(karigashikata * 0.054M, 0) + D["KOF010_T_4_0_0"].C * Utility.RoundDown(shotokuzeiGakuNo * 0.03M, 0);
                // 中計（特別税額控除）
                su22 = Utility.RoundDown(su2 * 0.03M, 0);
                // Progressive rates that meet at the threshold: 20,000,000 × 0.024 = 480,000, the
                // base of the upper band; likewise 60,000,000 × 0.024 = 1,440,000.
                su23 = su3 <= 20000000 ? Utility.RoundDown(su3 * 0.024M, 0) : Utility.RoundDown(480000M + (su3 - 20000000) * 0.03M, 0);
                su24 = su4 <= 60000000 ? Utility.RoundDown(su4 * 0.024M, 0) : Utility.RoundDown(1440000M + (su4 - 60000000M) * 0.03M, 0);
                D["KOF010_T_4_2_3"].C = D["KOF010_T_4_0_0"].C * (su22 + su23 + su24);
                D["KOF010_T_4_2_4"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_4"].C * 0.03M, 0);
                D["KOF010_T_4_2_5"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_5"].C * 0.03M, 0);
                D["KOF010_T_4_2_6"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_6"].C * 0.03M, 0);
                D["KOF010_T_4_2_7"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_7"].C * D["KOF010_T_4_2_0"].C / 100, 0);

                // T_4_2_8 is not assigned in this method, so the sum takes whatever D already
                // holds for it; the same holds for T_4_3_8 at 564.
                D["KOF010_T_4_2_9"].C = D["KOF010_T_4_2_1"].C + D["KOF010_T_4_2_2"].C + D["KOF010_T_4_2_3"].C + D["KOF010_T_4_2_4"].C + D["KOF010_T_4_2_5"].C + D["KOF010_T_4_2_6"].C + D["KOF010_T_4_2_7"].C + D["KOF010_T_4_2_8"].C;



                // 地方法人税の計算 -ここから-

                D["KOF010_T_4_3_0"].C = 4.000M;
                D["KOF010_T_4_3_1"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_1"].C * D["KOF010_T_4_3_0"].C / 100, 0);
                // These rates are two thirds of the 5.4%/3% ones at 533, and the same remainders
                // are used.
                D["KOF010_T_4_3_2"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(karigashikata * 0.036M, 0) + D["KOF010_T_4_0_0"].C * Utility.RoundDown(shotokuzeiGakuNo * 0.02M, 0);
                // 中計（特別税額控除）
                su23 = Utility.RoundDown(su2 * 0.02M, 0);
                // Thresholds meet here as well: 20,000,000 × 0.016 = 320,000 and 60,000,000 ×
                // 0.016 = 960,000.
                su24 = su3 <= 20000000 ? Utility.RoundDown(su3 * 0.016M, 0) : Utility.RoundDown(320000M + (su3 - 20000000) * 0.02M, 0);
                su25 = su4 <= 60000000 ? Utility.RoundDown(su4 * 0.016M, 0) : Utility.RoundDown(960000 + (su4 - 60000000M) * 0.02M, 0);
                D["KOF010_T_4_3_3"].C = D["KOF010_T_4_0_0"].C * (su23 + su24 + su25);

                D["KOF010_T_4_3_4"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_4"].C * 0.02M, 0);
                D["KOF010_T_4_3_5"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_5"].C * 0.02M, 0);
                D["KOF010_T_4_3_6"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_6"].C * 0.02M, 0);
                D["KOF010_T_4_3_7"].C = D["KOF010_T_4_0_0"].C * Utility.RoundDown(D["KOF010_T_4_1_7"].C * D["KOF010_T_4_3_0"].C / 100, 0);

                D["KOF010_T_4_3_9"].C = D["KOF010_T_4_3_1"].C + D["KOF010_T_4_3_2"].C + D["KOF010_T_4_3_3"].C + D["KOF010_T_4_3_4"].C + D["KOF010_T_4_3_5"].C + D["KOF010_T_4_3_6"].C + D["KOF010_T_4_3_7"].C + D["KOF010_T_4_3_8"].C;

                for (int i = 1; i < 9; ++i)
                {
                    D["KOF010_T_4_4_" + Convert.ToString(i)].C = D["KOF010_T_4_2_" + Convert.ToString(i)].C + D["KOF010_T_4_3_" + Convert.ToString(i)].C;
                }

                // 課税留保金額
                D["KOF010_T_4_1_14"].C = D["KOA024_T_10_1_8"].C + D["KOA024_T_10_1_11"].C + D["KOA024_T_10_1_12"].C + D["KOA024_T_10_1_13"].C + D["KOA024_T_10_1_14"].C + D["KOA024_T_10_1_15"].C;
                D["KOF010_T_4_1_15"].C = D["KOF010_T_3_2_7"].C + D["KOF010_T_3_2_8"].C + D["KOF010_T_3_2_9"].C + D["KOF010_T_3_2_10"].C + D["KOF010_T_3_2_11"].C + D["KOF010_T_3_2_12"].C + D["KOF010_T_3_2_13"].C;
                D["KOF010_T_4_1_16"].C = Utility.NegativeToZero(D["KOF010_T_4_1_14"].C - D["KOF010_T_4_1_15"].C);

                // su4 is reused as the sum of remainders 1, 7 and 8, which selects between the two
                // bases below.
                su4 = D["KOF010_T_4_1_1"].C + D["KOF010_T_4_1_7"].C + D["KOF010_T_4_1_8"].C;
                decimal su34 = Math.Min(D["KOF010_T_4_1_16"].C, su4);
                decimal su35 = Math.Max(D["KOF010_T_4_1_16"].C - (su4 - 2000000), 50000);
                D["KOF010_T_4_2_10"].C = su4 <= 2000000 ? Utility.RoundDown(su34 * 0.03M, 0) : Utility.RoundDown(su35 * 0.03M, 0);
                D["KOF010_T_4_3_10"].C = su4 <= 2000000 ? Utility.NegativeToZero(Utility.RoundDown(su34 * 0.02M, 0)) : Utility.RoundDown(su35 * 0.02M, 0);

                D["KOF010_T_4_4_9"].C = D["KOF010_T_4_2_9"].C + D["KOF010_T_4_3_9"].C;
                D["KOF010_T_4_4_10"].C = D["KOF010_T_4_2_10"].C + D["KOF010_T_4_3_10"].C;

                // 差引税額
                decimal s15 = Utility.NegativeToZero(D["KOA025_T_4_2_13"].C - 2000);

                // T_4_0_13 is read as held in D. Exactly 90 is used as is; otherwise it is lowered
                // by 0.021 per point below 90, so 80 becomes 79.79.
                decimal s16 = D["KOF010_T_4_0_13"].C == 90M ? 90M : D["KOF010_T_4_0_13"].C - (90 - D["KOF010_T_4_0_13"].C) * 0.021M;
                // The smaller of 10% of the combined net tax and the KOA025 amount less 2,000,
                // scaled by s16 percent.
                D["KOF010_T_4_1_13"].C = Math.Min(Utility.NegativeToZero(Utility.RoundDown((D["KOF010_T_4_4_9"].C - D["KOF010_T_4_4_10"].C) * 0.1M, 0)), Utility.NegativeToZero(Utility.RoundDown(s15 * s16 / 100, 0)));

                su23 = Utility.NegativeToZero(Math.Min(Utility.RoundDown(D["KOF010_T_3_1_16"].C * 0.3M, 0), D["KOA025_T_4_2_13"].C + D["KOA025_T_4_2_14"].C + D["KOA025_T_4_2_16"].C) - 2000);
                D["KOF010_T_4_2_13"].C = Utility.RoundDown(su23 * 0.06M, 0) + Utility.RoundDown(D["KOF010_T_4_1_13"].C * 0.6M, 0);
                D["KOF010_T_4_2_17"].C = Utility.NegativeToZero(D["KOF010_T_4_2_9"].C - (
                    D["KOF010_T_4_2_10"].C
                    + D["KOF010_T_4_2_11"].C
                    + D["KOF010_T_4_2_12"].C
                    + D["KOF010_T_4_2_13"].C
                    + D["KOF010_T_4_2_14"].C
                    + D["KOF010_T_4_2_15"].C
                    + D["KOF010_T_4_2_16"].C
             ));

                D["KOF010_T_4_2_19"].C = Utility.RoundDown(D["KOA025_T_4_2_6"].C * 0.6M, 0);
                D["KOF010_T_4_2_20"].C = Utility.RoundDown(D["KOA025_T_4_2_7"].C * 0.6M, 0);
                D["KOF010_T_4_2_21"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_4_2_17"].C + D["KOF010_T_4_2_18"].C - D["KOF010_T_4_2_19"].C - D["KOF010_T_4_2_20"].C), 2);

                // Mirrors su23 at 591 but adds KOA025_T_4_2_15 where that one adds
                // KOA025_T_4_2_16.
                shotokuzeiGakuNo = Utility.NegativeToZero(Math.Min(Utility.RoundDown(D["KOF010_T_3_1_16"].C * 0.3M, 0), D["KOA025_T_4_2_13"].C + D["KOA025_T_4_2_14"].C + D["KOA025_T_4_2_15"].C) - 2000);

                D["KOF010_T_4_3_13"].C = Utility.RoundDown(shotokuzeiGakuNo * 0.04M, 0) + D["KOF010_T_4_1_13"].C - Utility.RoundDown(D["KOF010_T_4_1_13"].C * 0.6M, 0);
                D["KOF010_T_4_3_17"].C = Utility.NegativeToZero(D["KOF010_T_4_3_9"].C - (
                    D["KOF010_T_4_3_10"].C
                    + D["KOF010_T_4_3_11"].C
                    + D["KOF010_T_4_3_12"].C
                    + D["KOF010_T_4_3_13"].C
                    + D["KOF010_T_4_3_14"].C
                    + D["KOF010_T_4_3_15"].C
                    + D["KOF010_T_4_3_16"].C
                ));

                D["KOF010_T_4_3_19"].C = D["KOA025_T_4_2_6"].C - D["KOF010_T_4_2_19"].C;
                D["KOF010_T_4_3_20"].C = D["KOA025_T_4_2_7"].C - D["KOF010_T_4_2_20"].C;
                D["KOF010_T_4_3_21"].C = Utility.RoundDown(Utility.NegativeToZero(D["KOF010_T_4_3_17"].C + D["KOF010_T_4_3_18"].C - D["KOF010_T_4_3_19"].C - D["KOF010_T_4_3_20"].C), 2);

                for (int i = 0; i < 11; ++i)
                {
                    D["KOF010_T_4_4_" + Convert.ToString(i + 11)].C = D["KOF010_T_4_2_" + Convert.ToString(i + 11)].C + D["KOF010_T_4_3_" + Convert.ToString(i + 11)].C;
                }
                // 差引税額計算 -ここまで-






                D["KOF010_T_11_3_1"].C = D["KOF010_T_4_1_9"].C;



                // 法人税割額
                D["KOF010_T_11_3_2"].C = D["KOA021_T_2_1_5"].C - D["KOA021_T_2_2_5"].C + D["KOA025_T_4_2_42"].C;
                D["KOF010_T_11_3_3"].C = shotokuChouseiFormOpen ? D["KOB100_T_1_3_3"].C + D["KOA025_T_4_2_42"].C : D["KOF010_T_11_3_2"].C;
                D["KOF010_T_11_3_4"].C = shotokuChouseiFormOpen ? D["KOB100_T_1_3_4"].C : 0;
                D["KOF010_T_11_3_5"].C = shotokuChouseiFormOpen ? D["KOB100_T_1_3_5"].C : 0;

                D["KOF010_T_12_1_1"].C = D["KOF010_T_11_3_3"].C > 0 ? Utility.NegativeToZero(D["KOF010_T_11_3_1"].C - D["KOF010_T_11_3_4"].C - D["KOF010_T_11_3_5"].C - 10000000) : 0;
                D["KOF010_T_12_1_2"].C = D["KOF010_T_11_3_3"].C > 0 ? Utility.NegativeToZero(D["KOF010_T_11_3_3"].C - D["KOF010_T_12_1_1"].C) : 0;
                // Not guarded by the > 0 test, but T_12_1_2 is already 0 when the guard fails; the
                // same holds at 652 and 657.
                D["KOF010_T_12_1_3"].C = Utility.RoundUp(D["KOF010_T_12_1_2"].C * 1.6M / 100, 0);
                D["KOF010_T_12_1_4"].C = D["KOF010_T_11_3_3"].C > 0 ? Utility.RoundUp((D["KOF010_T_11_3_3"].C - D["KOF010_T_12_1_2"].C) * 0.8M / 100, 0) : 0;

                D["KOF010_T_12_2_1"].C = D["KOF010_T_11_3_4"].C > 0 ? Utility.NegativeToZero(D["KOF010_T_11_3_1"].C - D["KOF010_T_11_3_5"].C - 10000000) : 0;
                D["KOF010_T_12_2_2"].C = D["KOF010_T_11_3_4"].C > 0 ? Utility.NegativeToZero(D["KOF010_T_11_3_4"].C - D["KOF010_T_12_2_1"].C) : 0;
                D["KOF010_T_12_2_3"].C = Utility.RoundUp(D["KOF010_T_12_2_2"].C * 0.8M / 100, 0);
                D["KOF010_T_12_2_4"].C = D["KOF010_T_11_3_4"].C > 0 ? Utility.RoundUp((D["KOF010_T_11_3_4"].C - D["KOF010_T_12_2_2"].C) * 0.4M / 100, 0) : 0;

                D["KOF010_T_12_3_1"].C = D["KOF010_T_11_3_5"].C > 0 ? Utility.NegativeToZero(D["KOF010_T_11_3_1"].C - 10000000) : 0;
                D["KOF010_T_12_3_2"].C = D["KOF010_T_11_3_5"].C > 0 ? Utility.NegativeToZero(D["KOF010_T_11_3_5"].C - D["KOF010_T_12_3_1"].C) : 0;
                D["KOF010_T_12_3_3"].C = Utility.RoundUp(D["KOF010_T_12_3_2"].C * 0.4M / 100, 0);
                D["KOF010_T_12_3_4"].C = D["KOF010_T_11_3_5"].C > 0 ? Utility.RoundUp((D["KOF010_T_11_3_5"].C - D["KOF010_T_12_3_2"].C) * 0.2M / 100, 0) : 0;

                D["KOF010_T_12_4_1"].C = D["KOF010_T_12_1_3"].C + D["KOF010_T_12_1_4"].C + D["KOF010_T_12_2_3"].C + D["KOF010_T_12_2_4"].C + D["KOF010_T_12_3_3"].C + D["KOF010_T_12_3_4"].C;

                // Second rate set on the same band splits, at three quarters of the first:
                // 1.2/0.6, 0.6/0.3, 0.3/0.15 (15/10,000).
                D["KOF010_T_12_1_13"].C = Utility.RoundUp(D["KOF010_T_12_1_2"].C * 1.2M / 100, 0);
                D["KOF010_T_12_1_14"].C = D["KOF010_T_11_3_3"].C > 0 ? Utility.RoundUp((D["KOF010_T_11_3_3"].C - D["KOF010_T_12_1_2"].C) * 0.6M / 100, 0) : 0;

                D["KOF010_T_12_2_13"].C = Utility.RoundUp(D["KOF010_T_12_2_2"].C * 0.6M / 100, 0);
                D["KOF010_T_12_2_14"].C = D["KOF010_T_11_3_4"].C > 0 ? Utility.RoundUp((D["KOF010_T_11_3_4"].C - D["KOF010_T_12_2_2"].C) * 0.3M / 100, 0) : 0;

                D["KOF010_T_12_3_13"].C = Utility.RoundUp(D["KOF010_T_12_3_2"].C * 0.3M / 100, 0);
                D["KOF010_T_12_3_14"].C = D["KOF010_T_11_3_5"].C > 0 ? Utility.RoundUp((D["KOF010_T_11_3_5"].C - D["KOF010_T_12_3_2"].C) * 15 / 10000M, 0) : 0;

                D["KOF010_T_12_4_11"].C = D["KOF010_T_12_1_13"].C + D["KOF010_T_12_1_14"].C + D["KOF010_T_12_2_13"].C + D["KOF010_T_12_2_14"].C + D["KOF010_T_12_3_13"].C + D["KOF010_T_12_3_14"].C;

            }
            catch (Exception e1)
            {
                // Wraps any failure in the method, including key lookups and the arithmetic,
                // keeping the original as the inner exception.
                throw new LambdaException("KOF010 Calc Error", e1);
            }
        }
    }
}
