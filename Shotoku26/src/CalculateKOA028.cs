/*
 * Recomputes the derived amounts of forms KOA028 and KOA128 inside one DataManager D, reading
 * inputs from other forms' fields by string key and writing results back into D in place. The
 * single Calculate method runs a long fixed sequence: it sets field attributes by AoSiro, then the
 * section 1 loss amounts, then per-row income totals. Carried columns and special-deduction
 * columns are then allocated against each row through running totals, followed by the section 4
 * splits and the section 5 amounts. Later steps read fields and local totals written by earlier
 * ones, so moving a step changes the results. Any exception is rethrown as a LambdaException.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// Calculation handler for form KOA028, which also writes the disaster-loss fields on KOA128.
    /// </summary>
    public class CalculateKOA028 : ICalculate
    {
        /// <summary>
        /// A fixed string that does not depend on D or on any field value.
        /// </summary>
        public string FormName { get { return "KOA028"; } }

        /// <summary>
        /// Recomputes every derived field of KOA028, and the matching KOA128 fields, from the
        /// current form data. Many steps depend on totals built up earlier, so their order must be
        /// kept. Fields are written only where DataFieldInputCheck allows, except the plain
        /// assignments.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // Everything below writes straight into D, so an exception part way through leaves the
            // fields written before it already changed. The catch at the end only wraps the
            // exception and restores nothing.
            try
            {
                // AoSiro is read once and reused by every branch below. Each test compares it only
                // with 白色, so any other value takes the non-白色 path everywhere in the method.
                Table_KKIHON.AoSiro AoSiro = Table_KKIHON.GetAoSiroKubun(D);
                // SinkokuKind is read once. Most allocation steps below have one branch for 損失 and
                // one for 損失震災 and no else, so for any other kind those guarded fields keep
                // whatever value they held. The unconditional assignments still run, and the
                // running totals still add those held values.
                Table_KKIHON.SinkokuKind SinkokuKind = Table_KKIHON.GetSinkokuKind(D);
                // This initial value is always overwritten on the next line. Blue filers get the
                // first group of fields enabled, and white filers get the second group.
                FieldAttribute attr = FieldAttribute.ZeroDisabled;
                attr = (AoSiro == Table_KKIHON.AoSiro.白色) ? FieldAttribute.Disabled : FieldAttribute.Normal;
                CalcCommon.SetAtrEx(D["KOA028_T_1_6_3"], attr);
                CalcCommon.SetAtrEx(D["KOA128_T_1_1_1"], attr);
                // The second group gets the opposite attribute from the first, so for a given
                // AoSiro exactly one of the two groups is Normal. The attribute does not stop the
                // code below from writing these fields: their 白色 branches further down set all
                // four to zero.
                attr = (AoSiro == Table_KKIHON.AoSiro.白色) ? FieldAttribute.Normal : FieldAttribute.Disabled;
                CalcCommon.SetAtrEx(D["KOA028_T_1_6_12"], attr);
                CalcCommon.SetAtrEx(D["KOA028_T_1_6_13"], attr);
                CalcCommon.SetAtrEx(D["KOA128_T_1_5_1"], attr);
                CalcCommon.SetAtrEx(D["KOA128_T_1_6_1"], attr);

                //令和２年分以降は「３　本年中の純損失額（山林の譲渡に係る損失額を含めた損失額を　２の額から控除した場合における２の額）」はKOS021とリンク
                attr = MenuUtility.IsFormSelected(D, "KOS021", "KEISAN") ? FieldAttribute.Disabled : FieldAttribute.ZeroDisabled; //令和２年分以降
                // Disabled is chosen when KOS021 is selected for KEISAN, and ZeroDisabled
                // otherwise. Both fields set here are still assigned from KOS022 values near the
                // end of the method, whatever the attribute is.
                CalcCommon.SetAtrEx(D["KOA028_T_3_1_2"], attr);
                CalcCommon.SetAtrEx(D["KOA128_T_2_1_1"], attr);

                //15 本年中の純損失額 当初申告額
                if (D["KOA027_T_2_7_8"].C == D["KOA027_T_2_7_3"].C)
                {
                    // When the two KOA027 totals are equal, the sign of 2_7_3 alone decides: zero
                    // or more gives no loss, and a negative value is stored as the negation of
                    // 2_7_8. Example: both totals at -800 give 1_6_1 = 800.
                    if (D["KOA027_T_2_7_3"].C >= 0)
                    {
                        D["KOA028_T_1_6_1"].C = 0;
                    }
                    else
                    {
                        D["KOA028_T_1_6_1"].C = -D["KOA027_T_2_7_8"].C;
                    }
                }
                else
                {
                    // When the totals differ, 1_6_2 decides. It is read here before the block
                    // below recomputes it, so this step sees the value 1_6_2 held on entry, either
                    // the previous result or a typed amount. Swapping the two blocks would change
                    // which value is tested.
                    if (D["KOA028_T_1_6_2"].C == 0)
                    {
                        D["KOA028_T_1_6_1"].C = 0;
                    }
                    else
                    {
                        // The same negation as in the equal-totals branch; only the test that
                        // leads here differs.
                        D["KOA028_T_1_6_1"].C = -D["KOA027_T_2_7_8"].C;
                    }
                }

                //16 純損失の金額のうち翌年分へ繰越される金額
                if (Utility.DataFieldInputCheck(D, "KOA028_T_1_6_2"))
                {
                    // This block runs only when DataFieldInputCheck allows 1_6_2. When it is
                    // skipped, 1_6_2 keeps its entry value, and the blue branch below still reads
                    // that value through work_1.
                    decimal GoukeiKurikoshi, GoukeiKurimodoshi, HonnenKurikoshi, HonnenKurimodoshi, KuriSinzou;
                    // The two KOA021 amounts are added before PositiveToZero, so they are clamped
                    // as one amount and one can offset the other. The other three inputs are each
                    // clamped on their own.
                    GoukeiKurikoshi = Utility.PositiveToZero(D["KOA021_T_2_6_1"].C + D["KOA021_T_2_6_2"].C);         // 総合譲渡債務控除
                    GoukeiKurimodoshi = Utility.PositiveToZero(D["KOA021_T_2_6_3"].C);                               // 総合譲渡債務繰戻
                    HonnenKurikoshi = Utility.PositiveToZero(D["KOA021_T_2_4_9"].C);                                 // 本年分当初
                    HonnenKurimodoshi = Utility.PositiveToZero(D["KOA021_T_2_4_10"].C);                              // 本年分更正
                    KuriSinzou = Utility.PositiveToZero(D["KOA027_T_1_5_14"].C);                                     // 本年繰越控除の控除前所得 
                    // The carryforward is stored as a non-positive sum of the clamped losses. It
                    // is zero whenever either KOA027 total is zero or positive.
                    D["KOA028_T_1_6_2"].C = ((D["KOA027_T_2_7_8"].C >= 0) || (D["KOA027_T_2_7_3"].C >= 0)) ? 0 :
                        -GoukeiKurikoshi - GoukeiKurimodoshi - HonnenKurikoshi - HonnenKurimodoshi - KuriSinzou;
                }

                //24 本年中の特定居住用財産の譲戻しの特例適用分・・・本欄の金額は「２３」欄の金額を超えることはできません。
                //　---　白色申告者はFIMにて記入、固定
                //  ---　青色申告者の場合は、純損失の金額
                if (AoSiro == Table_KKIHON.AoSiro.白色)
                {
                    // For 白色, both the KOA128 disaster part and 1_6_3 are forced to zero without
                    // consulting any KOA027 amount or the loss fields above.
                    D["KOA128_T_1_1_1"].C = 0;
                    D["KOA028_T_1_6_3"].C = 0;
                }
                else
                {
                    decimal work_1;
                    // SoushiMauchi is the sum of four KOA128 amounts and is used only in the 損失震災
                    // branch, where its negation bounds the disaster part. The long-term split
                    // further down uses three of these same fields (1_2_1, 1_2_2, 1_3_1) as its
                    // bound, and the short-term split uses the fourth (1_4_1).
                    decimal SoushiMauchi = D["KOA128_T_1_2_1"].C + D["KOA128_T_1_2_2"].C + D["KOA128_T_1_3_1"].C + D["KOA128_T_1_4_1"].C;   // 雑所得合算控除
                    // Both fields are negated here, so Max picks whichever of the two losses has
                    // the smaller magnitude, as a zero-or-negative number.
                    work_1 = Math.Max(-D["KOA028_T_1_6_1"].C, -D["KOA028_T_1_6_2"].C);                                                                  // 翌年繰替

                    // Only 損失震災 splits the amount between KOA128_T_1_1_1 and 1_6_3. Every other
                    // SinkokuKind, 損失 included, takes the else branch, which zeroes the KOA128
                    // part and puts the whole amount in 1_6_3.
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        // A zero 1_6_1 means the first block found no loss, so the base is
                        // PositiveToZero of KOA027_T_2_7_8 instead of work_1. Example: a base of
                        // -1,000 and SoushiMauchi of 400 give Max(-1,000, -400) = -400 for
                        // KOA128_T_1_1_1, and -1,000 - (-400) = -600 for 1_6_3.
                        if (D["KOA028_T_1_6_1"].C == 0)
                        {
                            // The disaster part is limited by -SoushiMauchi, and the rest goes to
                            // 1_6_3, so the two always add up to the base amount.
                            D["KOA128_T_1_1_1"].C = Math.Max(Utility.PositiveToZero(D["KOA027_T_2_7_8"].C), -SoushiMauchi);
                            D["KOA028_T_1_6_3"].C = Utility.PositiveToZero(D["KOA027_T_2_7_8"].C) - D["KOA128_T_1_1_1"].C;
                        }
                        else
                        {
                            // The same split applied to work_1. Example: work_1 = -300 and
                            // SoushiMauchi = 500 give Max(-300, -500) = -300, so the KOA128 part
                            // takes all of work_1 and 1_6_3 becomes 0.
                            D["KOA128_T_1_1_1"].C = Math.Max(work_1, -SoushiMauchi);
                            D["KOA028_T_1_6_3"].C = work_1 - D["KOA128_T_1_1_1"].C;
                        }
                    }
                    else
                    {
                        D["KOA128_T_1_1_1"].C = 0;
                        // The base is chosen on 1_6_1 exactly as in the 損失震災 branch, so the two
                        // paths differ only in whether a KOA128 part is split off.
                        if (D["KOA028_T_1_6_1"].C == 0)
                        {
                            D["KOA028_T_1_6_3"].C = Utility.PositiveToZero(D["KOA027_T_2_7_8"].C);
                        }
                        else
                        {
                            D["KOA028_T_1_6_3"].C = work_1;
                        }
                    }
                }

                //25 本年中の山林に係る所得金額
                D["KOA028_T_1_6_7"].C = D["KOA028_T_1_5_6"].C - D["KOA028_T_1_5_7"].C;

                //26 本年中の退職所得金額
                D["KOA028_T_1_6_9"].C = D["KOA028_T_1_5_8"].C - D["KOA028_T_1_5_9"].C;

                //27 本年中の短期譲渡所得の金額
                D["KOA028_T_1_6_11"].C = D["KOA028_T_1_5_10"].C - D["KOA028_T_1_5_11"].C;

                //28 本年中の短期譲戻し所得の金額
                if (AoSiro == Table_KKIHON.AoSiro.白色)
                {
                    // For 白色 the short-term pair is zeroed before any KOA027 amount is looked at.
                    D["KOA128_T_1_5_1"].C = 0;
                    D["KOA028_T_1_6_12"].C = 0;
                }
                else
                {
                    // The short-term amount is clamped to zero or below, and in the disaster case
                    // it is split the same way against KOA128_T_1_4_1.
                    decimal work_1 = Utility.PositiveToZero(Math.Max(D["KOA027_T_2_7_6"].C, -D["KOA028_T_1_6_11"].C));               // 短期譲渡所得控除後
                    // Example: work_1 = -800 and KOA128_T_1_4_1 = 300 give Max(-800, -300) = -300
                    // for the KOA128 part and -800 - (-300) = -500 for 1_6_12. The two always add
                    // up to work_1.
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA128_T_1_5_1"].C = Math.Max(work_1, -D["KOA128_T_1_4_1"].C);
                        D["KOA028_T_1_6_12"].C = work_1 - D["KOA128_T_1_5_1"].C;
                    }
                    else
                    {
                        // Other kinds leave the whole clamped amount in 1_6_12.
                        D["KOA128_T_1_5_1"].C = 0;
                        D["KOA028_T_1_6_12"].C = work_1;
                    }
                }

                //29 本年中の長期譲戻し所得の金額
                if (AoSiro == Table_KKIHON.AoSiro.白色)
                {
                    D["KOA128_T_1_6_1"].C = 0;
                    D["KOA028_T_1_6_13"].C = 0;
                }
                else if (D["KOA027_T_2_7_1"].C < 0)
                {
                    // The long-term amount is worked out only when KOA027_T_2_7_1 is negative; a
                    // zero or positive value clears both fields.
                    decimal work_1 = Utility.PositiveToZero(Math.Max((D["KOA027_T_2_7_1"].C + D["KOA028_T_1_6_5"].C), (-D["KOA028_T_1_6_7"].C - D["KOA028_T_1_6_9"].C)));      // 長期譲渡所得控除後
                    // work_1 compares KOA027_T_2_7_1 plus 1_6_5, a field this method does not
                    // write, with the negated sum of the mountain and retirement amounts set just
                    // above. The bound below is the negated sum of three KOA128 fields. Example:
                    // work_1 = -900 with those three summing to 400 gives -400 for KOA128_T_1_6_1
                    // and -500 for 1_6_13.
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA128_T_1_6_1"].C = Math.Max(work_1, -D["KOA128_T_1_2_1"].C - D["KOA128_T_1_2_2"].C - D["KOA128_T_1_3_1"].C);
                        D["KOA028_T_1_6_13"].C = work_1 - D["KOA128_T_1_6_1"].C;
                    }
                    else
                    {
                        D["KOA128_T_1_6_1"].C = 0;
                        D["KOA028_T_1_6_13"].C = work_1;
                    }
                }
                else
                {
                    // A zero or positive KOA027_T_2_7_1 clears both fields, whatever SinkokuKind
                    // is, just as the 白色 branch does.
                    D["KOA128_T_1_6_1"].C = 0;
                    D["KOA028_T_1_6_13"].C = 0;
                }



                //各所得金額の算出　ここから

                //23 総所得金額等（ 22 の金額 ）
                D["KOA028_T_2_3_0"].C = Utility.NegativeToZero(D["KOA027_T_2_7_8"].C);

                //24 　うち　短期譲渡所得の金額（総所得金額等の内訳のうち、一般分でもある内訳）
                D["KOA028_T_2_4_0"].C = D["KOA027_T_1_5_4"].C;

                //25 　うち　長期・一般譲渡所得の金額（総所得金額等の内訳のうち、一般分でもある内訳）
                D["KOA028_T_2_5_0"].C = D["KOA027_T_1_5_9"].C;

                //29 　うち　株式等に係る譲渡所得又は雑所得の金額（総所得金額等の内訳のうち、非上場分でもある内訳）
                D["KOA028_T_2_9_0"].C = Utility.NegativeToZero(D["KOA027_T_1_5_20"].C - D["KOA026_T_2_5_4"].C);

                //30 　うち　先物取引に係る雑所得の雑所得の金額（総所得金額等の内訳のうち、上場分でもある内訳）
                D["KOA028_T_2_6_0"].C = Utility.NegativeToZero(D["KOA027_T_1_5_16"].C + D["KOA027_T_1_5_17"].C - D["KOA026_T_2_5_1"].C - D["KOA026_T_2_5_2"].C);

                //31 　うち　先物取引に係る雑所得の雑所得の金額（総所得金額等の内訳のうち、非上場分でもある内訳）
                D["KOA028_T_2_7_0"].C = Utility.NegativeToZero(D["KOA027_T_1_5_18"].C - D["KOA026_T_2_5_3"].C);


                //各所得金額の算出　ここまで


                //各所得金額の存在チェック
                //入力可能チェック問題分：KOS019,KOS021の入力合計チェック　・・・　
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_1"))
                    D["KOA028_T_2_3_1"].C = Math.Min(D["KOA028_T_2_3_0"].C, Utility.NegativeToZero(D["KOA028_T_2_1_1"].C));

                // _work holds the running amount of KOA028_T_2_3_0 already used by earlier
                // columns. Each column takes the lesser of what is left and its own carried amount
                // from row 2_1. Example: 2_3_0 = 1,000, column 1 carries 600 and column 2 carries
                // 700, so column 1 takes 600, 400 is left, and column 2 takes 400.
                decimal _work = D["KOA028_T_2_3_1"].C;
                // If the input check blocks a column, the field keeps its current value. That
                // value is still added to _work on the next step, so a locked amount still uses up
                // room in row 3.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_2"))
                    D["KOA028_T_2_3_2"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_2"].C));

                _work += D["KOA028_T_2_3_2"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_3"))
                    D["KOA028_T_2_3_3"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_3"].C));

                _work += D["KOA028_T_2_3_3"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_4"))
                    D["KOA028_T_2_3_4"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_4"].C));

                _work += D["KOA028_T_2_3_4"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_5"))
                    D["KOA028_T_2_3_5"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_5"].C));

                //雑所得についてはｈ２５に作った総所得金額に関係のある金額を整理。
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_4_6"))
                    D["KOA028_T_2_4_6"].C = Math.Min(D["KOA028_T_2_4_0"].C, Utility.NegativeToZero(D["KOA028_T_2_1_6"].C));

                // Column 6 is shared across rows in a fixed order: row 4 first, then row 5 from
                // what row 4 left of 2_1_6, then row 3 (2_3_6) from what both left. Example:
                // 2_1_6 = 900, row 4 can take 300 and row 5 can take 200, so row 3 may take at
                // most 400.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_5_6"))
                    D["KOA028_T_2_5_6"].C = Math.Min(D["KOA028_T_2_5_0"].C, Utility.NegativeToZero(D["KOA028_T_2_1_6"].C - D["KOA028_T_2_4_6"].C));

                // _work only picks up column 5 here, after the row 4 and row 5 amounts for column
                // 6 are set. Those two lines never read _work, so the order does not change their
                // result. Column 6 in row 3, however, must see column 5 already counted.
                _work += D["KOA028_T_2_3_5"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_6"))
                    D["KOA028_T_2_3_6"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_6"].C - D["KOA028_T_2_4_6"].C - D["KOA028_T_2_5_6"].C));

                _work += D["KOA028_T_2_3_6"].C;
                // Row 3 is first in column 7, so it is limited only by 2_1_7 itself. The later
                // rows then subtract its take.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_7"))
                    D["KOA028_T_2_3_7"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_7"].C));

                // work_max (row 4) and work_max5 (row 5) are separate running totals, like _work
                // for row 3. Each is advanced only after the next column of its row is computed,
                // so every step sees just the earlier columns.
                decimal work_max = D["KOA028_T_2_4_6"].C;
                // Row 4's room is 2_4_0 less its column 6 take (work_max). Its share is whatever
                // row 3 left of 2_1_7.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_4_7"))
                    D["KOA028_T_2_4_7"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max), Utility.NegativeToZero(D["KOA028_T_2_1_7"].C - D["KOA028_T_2_3_7"].C));

                decimal work_max5 = D["KOA028_T_2_5_6"].C;
                // Column 7 is split in the order row 3, 4, 5, 6, 9, 7. Each later row is limited
                // by what the earlier rows left of 2_1_7, so adding a row means adding its
                // subtraction to every row after it.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_5_7"))
                    D["KOA028_T_2_5_7"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5), Utility.NegativeToZero(D["KOA028_T_2_1_7"].C - D["KOA028_T_2_3_7"].C - D["KOA028_T_2_4_7"].C));

                //雑所得についてはｈ２９に作った総所得金額に関係のある金額を整理。
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_6_7"))
                    D["KOA028_T_2_6_7"].C = Math.Min(D["KOA028_T_2_6_0"].C, Utility.NegativeToZero(D["KOA028_T_2_1_7"].C - D["KOA028_T_2_3_7"].C - D["KOA028_T_2_4_7"].C - D["KOA028_T_2_5_7"].C));

                // Row 9 comes before row 7 in this column, so row 7 below subtracts row 9's take.
                // Rows 6, 9 and 7 compare with their totals directly, because column 7 is their
                // first column.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_9_7"))
                    D["KOA028_T_2_9_7"].C = Math.Min(D["KOA028_T_2_9_0"].C, Utility.NegativeToZero(D["KOA028_T_2_1_7"].C - D["KOA028_T_2_3_7"].C - D["KOA028_T_2_4_7"].C - D["KOA028_T_2_5_7"].C - D["KOA028_T_2_6_7"].C));

                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_7_7"))
                    D["KOA028_T_2_7_7"].C = Math.Min(D["KOA028_T_2_7_0"].C, Utility.NegativeToZero(D["KOA028_T_2_1_7"].C - D["KOA028_T_2_3_7"].C - D["KOA028_T_2_4_7"].C - D["KOA028_T_2_5_7"].C - D["KOA028_T_2_6_7"].C - D["KOA028_T_2_9_7"].C));


                //以下特別控除用
                _work += D["KOA028_T_2_3_7"].C;
                // Special deduction columns 11, 12 and 13 are filled in that order from row 3's
                // remainder after column 7. Column 13 then spills into rows 4, 5, 6, 9 and 7 in
                // turn, each capped by what is left of 3_1_13.
                D["KOA128_T_3_3_11"].C = Math.Min(Utility.NegativeToZero((D["KOA028_T_2_3_0"].C - _work)), Utility.NegativeToZero(D["KOA128_T_3_1_11"].C));
                // Column 12 sees row 3's room after _work and column 11. Neither column's take is
                // added to _work, so in the 損失 case the row 3 carried columns from 8 on do not
                // subtract them. Only the 損失震災 branches take them out, through JyokonAll.
                D["KOA128_T_3_3_12"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - (_work + D["KOA128_T_3_3_11"].C)), Utility.NegativeToZero(D["KOA128_T_3_1_12"].C));
                // Row 3 is the only taker of columns 11 and 12, so their row 2 total is a copy of
                // row 3, and row 8 is row 1 less that copy.
                D["KOA128_T_3_2_11"].C = D["KOA128_T_3_3_11"].C;
                D["KOA128_T_3_8_11"].C = D["KOA128_T_3_1_11"].C - D["KOA128_T_3_2_11"].C;
                D["KOA128_T_3_2_12"].C = D["KOA128_T_3_3_12"].C;
                D["KOA128_T_3_8_12"].C = D["KOA128_T_3_1_12"].C - D["KOA128_T_3_2_12"].C;
                // Column 13 starts in row 3, after columns 11 and 12. Whatever row 3 cannot absorb
                // moves on to the other rows on the following lines.
                D["KOA128_T_3_3_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - (D["KOA128_T_3_3_11"].C + D["KOA128_T_3_3_12"].C)), Utility.NegativeToZero(D["KOA128_T_3_1_13"].C));
                // Row 4's room for column 13 is its total less its column 6 and column 7 takes.
                // Example: 3_1_13 = 1,000 with 700 taken by row 3 leaves 300, so row 4 takes the
                // lesser of its room and 300.
                D["KOA128_T_3_4_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - D["KOA028_T_2_4_6"].C - D["KOA028_T_2_4_7"].C), Utility.NegativeToZero(D["KOA128_T_3_1_13"].C - D["KOA128_T_3_3_13"].C));

                D["KOA128_T_3_5_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - D["KOA028_T_2_5_6"].C - D["KOA028_T_2_5_7"].C), Utility.NegativeToZero(D["KOA128_T_3_1_13"].C - D["KOA128_T_3_3_13"].C - D["KOA128_T_3_4_13"].C));
                D["KOA128_T_3_6_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_6_0"].C - D["KOA028_T_2_6_7"].C), Utility.NegativeToZero(D["KOA128_T_3_1_13"].C - D["KOA128_T_3_3_13"].C - D["KOA128_T_3_4_13"].C - D["KOA128_T_3_5_13"].C));

                D["KOA128_T_3_9_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_9_0"].C - D["KOA028_T_2_9_7"].C), Utility.NegativeToZero(D["KOA128_T_3_1_13"].C - D["KOA128_T_3_3_13"].C - D["KOA128_T_3_4_13"].C - D["KOA128_T_3_5_13"].C - D["KOA128_T_3_6_13"].C));
                // Row 7 is last and subtracts the takes of all five earlier rows from 3_1_13.
                D["KOA128_T_3_7_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_7_0"].C - D["KOA028_T_2_7_7"].C), Utility.NegativeToZero(D["KOA128_T_3_1_13"].C - D["KOA128_T_3_3_13"].C - D["KOA128_T_3_4_13"].C - D["KOA128_T_3_5_13"].C - D["KOA128_T_3_6_13"].C - D["KOA128_T_3_9_13"].C));

                // Row 2 is the total taken for column 13 across all rows, and row 8 (next line) is
                // what remains of the amount in row 1. The same 1/2/3/8 pattern repeats for
                // columns 20 to 43.
                D["KOA128_T_3_2_13"].C = D["KOA128_T_3_3_13"].C + D["KOA128_T_3_4_13"].C + D["KOA128_T_3_5_13"].C + D["KOA128_T_3_9_13"].C + D["KOA128_T_3_6_13"].C + D["KOA128_T_3_7_13"].C;
                D["KOA128_T_3_8_13"].C = D["KOA128_T_3_1_13"].C - D["KOA128_T_3_2_13"].C;
                //特別控除用ここまで

                decimal JyokonAll = D["KOA128_T_3_3_11"].C + D["KOA128_T_3_3_12"].C + D["KOA128_T_3_3_13"].C;     //一般株式等と上場株式等に係る譲渡損失から控除（雑損、医療、寄付）

                //2018年震災増示対応
                //以下上場先物用
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_8"))
                {
                    // Only the 損失 and 損失震災 branches write 2_3_8. Any other kind keeps the prior
                    // value.
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_8"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_8"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        // In the disaster variant, the room left for this column also excludes the
                        // amounts already taken by the special deduction columns (JyokonAll). The
                        // plain loss variant ignores them. A return of any other kind leaves the
                        // field as it was.
                        D["KOA028_T_2_3_8"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - (_work + JyokonAll)), Utility.NegativeToZero(D["KOA028_T_2_1_8"].C));
                    }
                }
                // _work is advanced whether or not the field was rewritten, so the next column is
                // limited by whatever 2_3_8 now holds.
                _work += D["KOA028_T_2_3_8"].C;


                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_9"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_9"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_9"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_9"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - (_work + JyokonAll)), Utility.NegativeToZero(D["KOA028_T_2_1_9"].C));
                    }
                }
                _work += D["KOA028_T_2_3_9"].C;


                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_10"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_10"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_10"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_10"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - (_work + JyokonAll)), Utility.NegativeToZero(D["KOA028_T_2_1_10"].C));
                    }
                }
                _work += D["KOA028_T_2_3_10"].C;


                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_11"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_11"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_11"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_11"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - (_work + JyokonAll)), Utility.NegativeToZero(D["KOA028_T_2_1_11"].C));
                    }
                }
                _work += D["KOA028_T_2_3_11"].C;


                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_12"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_12"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_12"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_12"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - (_work + JyokonAll)), Utility.NegativeToZero(D["KOA028_T_2_1_12"].C));
                    }
                }


                // Row 4 has no columns 8 to 12, so after column 7 its next take is column 13.
                // work_max now holds row 4's columns 6 and 7.
                work_max += D["KOA028_T_2_4_7"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_4_13"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        // Row 4 is first in column 13, so it is limited only by 2_1_13.
                        D["KOA028_T_2_4_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max), Utility.NegativeToZero(D["KOA028_T_2_1_13"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        // In the disaster variant, rows 4 and 5 also leave out their share of
                        // special column 13, computed earlier, so the same income is not deducted
                        // twice.
                        D["KOA028_T_2_4_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max - D["KOA128_T_3_4_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_13"].C));
                    }
                }

                // work_max5 now holds row 5's columns 6 and 7.
                work_max5 += D["KOA028_T_2_5_7"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_5_13"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        // Row 5 takes from whatever row 4 left of 2_1_13.
                        D["KOA028_T_2_5_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5), Utility.NegativeToZero(D["KOA028_T_2_1_13"].C - D["KOA028_T_2_4_13"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_5_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5 - D["KOA128_T_3_5_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_13"].C - D["KOA028_T_2_4_13"].C));
                    }
                }

                // _work picks up column 12 only here, after rows 4 and 5 of column 13. Row 3 of
                // column 13 is the last in its column and is limited by what rows 4 and 5 left of
                // 2_1_13, so they must be computed first.
                _work += D["KOA028_T_2_3_12"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_13"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_13"].C - D["KOA028_T_2_4_13"].C - D["KOA028_T_2_5_13"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        // Here the 損失震災 room subtracts JyokonAll, as the carried columns 8 to 12
                        // did. Row 3's share of 2_1_13 is whatever rows 4 and 5 left.
                        D["KOA028_T_2_3_13"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - JyokonAll), Utility.NegativeToZero(D["KOA028_T_2_1_13"].C - D["KOA028_T_2_4_13"].C - D["KOA028_T_2_5_13"].C));
                    }
                }
                // From here _work totals row 3's takes in columns 1 to 13.
                _work += D["KOA028_T_2_3_13"].C;

                // In column 14 the order flips back: row 3 takes first, then rows 4, 5, 6, 9 and
                // 7, each subtracting the earlier rows' takes from 2_1_14.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_14"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - JyokonAll), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C));
                    }
                }

                // work_max adds column 13 now, because row 4's column 14 is next.
                work_max += D["KOA028_T_2_4_13"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_4_14"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_4_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        // The 損失震災 room for row 4 also subtracts its share of special column 13.
                        // Column 14 of rows 5, 6, 9 and 7 does the same with each row's own share.
                        D["KOA028_T_2_4_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max - D["KOA128_T_3_4_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C));
                    }
                }
                work_max5 += D["KOA028_T_2_5_13"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_5_14"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_5_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_5_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5 - D["KOA128_T_3_5_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C));
                    }
                }

                // SoshiKatsuYouMax is row 6's running total. Row 6 has no column 13, so the total
                // starts from its column 7 take alone.
                decimal SoshiKatsuYouMax = D["KOA028_T_2_6_7"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_6_14"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_6_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_6_0"].C - SoshiKatsuYouMax), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C - D["KOA028_T_2_5_14"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_6_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_6_0"].C - SoshiKatsuYouMax - D["KOA128_T_3_6_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C - D["KOA028_T_2_5_14"].C));
                    }
                }

                // Row 9 keeps no running total: each of its columns subtracts its earlier takes
                // directly, which here is only 2_9_7.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_9_14"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_9_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_9_0"].C - D["KOA028_T_2_9_7"].C), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C - D["KOA028_T_2_5_14"].C - D["KOA028_T_2_6_14"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_9_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_9_0"].C - D["KOA028_T_2_9_7"].C - D["KOA128_T_3_9_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C - D["KOA028_T_2_5_14"].C - D["KOA028_T_2_6_14"].C));
                    }
                }

                // work_max7 plays the same role for row 7 and starts from its column 7 take.
                decimal work_max7 = D["KOA028_T_2_7_7"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_7_14"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_7_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_7_0"].C - work_max7), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C - D["KOA028_T_2_5_14"].C - D["KOA028_T_2_6_14"].C - D["KOA028_T_2_9_14"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_7_14"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_7_0"].C - work_max7 - D["KOA128_T_3_7_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_14"].C - D["KOA028_T_2_3_14"].C - D["KOA028_T_2_4_14"].C - D["KOA028_T_2_5_14"].C - D["KOA028_T_2_6_14"].C - D["KOA028_T_2_9_14"].C));
                    }
                }


                // _work now covers row 3 through column 14, and this bounds the special columns
                // 27, 28, 29 and 20 below.
                _work += D["KOA028_T_2_3_14"].C;
                // Columns 27, 28, 29 and 20 are filled in that order from row 3's remainder after
                // column 14, with JyokonAll also taken out. Each column after the first also
                // subtracts the ones before it.
                D["KOA128_T_3_3_27"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - JyokonAll), Utility.NegativeToZero(D["KOA128_T_3_1_27"].C));
                // Column 28 is capped by 3_1_28 as it stands, and columns 29, 20, 21 to 23 and 31
                // on use their caps the same way. Columns 11, 12, 13 and 27 floor their caps at
                // zero.
                D["KOA128_T_3_3_28"].C = Math.Min(Utility.NegativeToZero((D["KOA028_T_2_3_0"].C - _work - JyokonAll - D["KOA128_T_3_3_27"].C)), (D["KOA128_T_3_1_28"].C));
                // Row 3 is the only taker of columns 27 and 28, so row 2 copies row 3, and row 8
                // is the unused part of row 1.
                D["KOA128_T_3_2_27"].C = D["KOA128_T_3_3_27"].C;
                D["KOA128_T_3_8_27"].C = D["KOA128_T_3_1_27"].C - D["KOA128_T_3_2_27"].C;
                D["KOA128_T_3_2_28"].C = D["KOA128_T_3_3_28"].C;
                D["KOA128_T_3_8_28"].C = D["KOA128_T_3_1_28"].C - D["KOA128_T_3_2_28"].C;

                D["KOA128_T_3_3_29"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - JyokonAll - D["KOA128_T_3_3_27"].C - D["KOA128_T_3_3_28"].C), D["KOA128_T_3_1_29"].C);
                // Column 20 is filled after 27, 28 and 29 even though its number is lower, so it
                // gets only what those three left.
                D["KOA128_T_3_3_20"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - JyokonAll - (D["KOA128_T_3_3_27"].C + D["KOA128_T_3_3_28"].C + D["KOA128_T_3_3_29"].C)), D["KOA128_T_3_1_20"].C);
                D["KOA128_T_3_2_29"].C = D["KOA128_T_3_3_29"].C;
                D["KOA128_T_3_8_29"].C = D["KOA128_T_3_1_29"].C - D["KOA128_T_3_2_29"].C;
                D["KOA128_T_3_2_20"].C = D["KOA128_T_3_3_20"].C;
                D["KOA128_T_3_8_20"].C = D["KOA128_T_3_1_20"].C - D["KOA128_T_3_2_20"].C;

                // JyokonAll2 extends JyokonAll with columns 27, 28, 29 and 20, so columns 21 to 23
                // only use income none of those have taken.
                decimal JyokonAll2 = D["KOA128_T_3_3_11"].C + D["KOA128_T_3_3_12"].C + D["KOA128_T_3_3_13"].C + D["KOA128_T_3_3_27"].C + D["KOA128_T_3_3_28"].C + D["KOA128_T_3_3_29"].C + D["KOA128_T_3_3_20"].C;      //一般株式等と上場株式等に係る譲渡損失から控除（雑損、医療、寄付、特定中山間、特定支出、特定理美容、特定災害）

                // Columns 21, 22 and 23 continue the chain after JyokonAll2, and each also
                // subtracts the columns before it in that order.
                D["KOA128_T_3_3_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - JyokonAll2), D["KOA128_T_3_1_21"].C);
                D["KOA128_T_3_3_22"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - JyokonAll2 - D["KOA128_T_3_3_21"].C), D["KOA128_T_3_1_22"].C);
                D["KOA128_T_3_3_23"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - JyokonAll2 - D["KOA128_T_3_3_21"].C - D["KOA128_T_3_3_22"].C), D["KOA128_T_3_1_23"].C);

                // Column 23 continues into rows 4, 5, 6, 9 and 7. Each is limited by that row's
                // income after columns 7, 14 and 13 and by what remains of 3_1_23. This relies on
                // work_max and work_max5 holding only the amounts through column 7 at this point.
                D["KOA128_T_3_4_23"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max - D["KOA028_T_2_4_14"].C - D["KOA128_T_3_4_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_23"].C - D["KOA128_T_3_3_23"].C));
                // Row 5 counts work_max5, its column 14 take and its own share of special column
                // 13 as income already used.
                D["KOA128_T_3_5_23"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5 - D["KOA028_T_2_5_14"].C - D["KOA128_T_3_5_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_23"].C - D["KOA128_T_3_3_23"].C - D["KOA128_T_3_4_23"].C));
                // Row 6 uses SoshiKatsuYouMax, which at this point holds only its column 7 take,
                // plus its column 14 take and its column 13 share.
                D["KOA128_T_3_6_23"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_6_0"].C - SoshiKatsuYouMax - D["KOA028_T_2_6_14"].C - D["KOA128_T_3_6_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_23"].C - D["KOA128_T_3_3_23"].C - D["KOA128_T_3_4_23"].C - D["KOA128_T_3_5_23"].C));
                // Row 9 subtracts its column 7 and column 14 takes directly, because it keeps no
                // running total.
                D["KOA128_T_3_9_23"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_9_0"].C - D["KOA028_T_2_9_7"].C - D["KOA028_T_2_9_14"].C - D["KOA128_T_3_9_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_23"].C - D["KOA128_T_3_3_23"].C - D["KOA128_T_3_4_23"].C - D["KOA128_T_3_5_23"].C - D["KOA128_T_3_6_23"].C));
                D["KOA128_T_3_7_23"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_7_0"].C - work_max7 - D["KOA028_T_2_7_14"].C - D["KOA128_T_3_7_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_23"].C - D["KOA128_T_3_3_23"].C - D["KOA128_T_3_4_23"].C - D["KOA128_T_3_5_23"].C - D["KOA128_T_3_6_23"].C - D["KOA128_T_3_9_23"].C));
                // Row 2 sums all six rows, so row 8 is the part of 3_1_23 that no row could
                // absorb.
                D["KOA128_T_3_2_23"].C = D["KOA128_T_3_3_23"].C + D["KOA128_T_3_4_23"].C + D["KOA128_T_3_5_23"].C + D["KOA128_T_3_6_23"].C + D["KOA128_T_3_7_23"].C + D["KOA128_T_3_9_23"].C;
                D["KOA128_T_3_8_23"].C = D["KOA128_T_3_1_23"].C - D["KOA128_T_3_2_23"].C;
                // temp1 is every special deduction taken from row 3 (columns 11 to 13, 20 to 23
                // and 27 to 29). In the disaster variant it limits columns 15 to 21 and is
                // subtracted from the final row 3 remainder in KOA128_T_4_3_1.
                decimal temp1 = D["KOA128_T_3_3_11"].C + D["KOA128_T_3_3_12"].C + D["KOA128_T_3_3_13"].C + D["KOA128_T_3_3_20"].C +
                    D["KOA128_T_3_3_21"].C + D["KOA128_T_3_3_22"].C + D["KOA128_T_3_3_23"].C + D["KOA128_T_3_3_27"].C + D["KOA128_T_3_3_28"].C + D["KOA128_T_3_3_29"].C;

                //2018年震災増示対応
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_15"))
                {
                    // Columns 15 to 19 are taken only by row 3. The 損失震災 room subtracts temp1
                    // instead of JyokonAll, so every special column set so far counts against
                    // them.
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_15"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_15"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_15"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - temp1), Utility.NegativeToZero(D["KOA028_T_2_1_15"].C));
                    }
                }

                // Each of these columns is added to _work before the next one, so 16 sees 15, 17
                // sees 15 and 16, and so on through 19.
                _work += D["KOA028_T_2_3_15"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_16"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_16"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_16"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_16"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - temp1), Utility.NegativeToZero(D["KOA028_T_2_1_16"].C));
                    }
                }
                _work += D["KOA028_T_2_3_16"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_17"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_17"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_17"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_17"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - (_work + temp1)), Utility.NegativeToZero(D["KOA028_T_2_1_17"].C));
                    }
                }

                _work += D["KOA028_T_2_3_17"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_18"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_18"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_18"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_18"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - (_work + temp1)), Utility.NegativeToZero(D["KOA028_T_2_1_18"].C));
                    }
                }

                _work += D["KOA028_T_2_3_18"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_19"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_19"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_19"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_19"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - (_work + temp1)), Utility.NegativeToZero(D["KOA028_T_2_1_19"].C));
                    }
                }
                // work_max adds column 14, so it now totals row 4's columns 6, 7, 13 and 14 for
                // column 20.
                work_max += D["KOA028_T_2_4_14"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_4_20"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_4_20"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max), Utility.NegativeToZero(D["KOA028_T_2_1_20"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        // In 損失震災, row 4 also subtracts its special shares of columns 23 and 13.
                        D["KOA028_T_2_4_20"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max - D["KOA128_T_3_4_23"].C - D["KOA128_T_3_4_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_20"].C));
                    }
                }

                // work_max5 likewise now covers row 5's columns 6, 7, 13 and 14.
                work_max5 += D["KOA028_T_2_5_14"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_5_20"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_5_20"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5), Utility.NegativeToZero(D["KOA028_T_2_1_20"].C - D["KOA028_T_2_4_20"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_5_20"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5 - D["KOA128_T_3_5_23"].C - D["KOA128_T_3_5_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_20"].C - D["KOA028_T_2_4_20"].C));
                    }
                }

                // _work picks up column 19 only now. Row 3 is last in column 20, after rows 4 and
                // 5, and is limited by what they left of 2_1_20.
                _work += D["KOA028_T_2_3_19"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_20"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_20"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_20"].C - D["KOA028_T_2_4_20"].C - D["KOA028_T_2_5_20"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_20"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - temp1), Utility.NegativeToZero(D["KOA028_T_2_1_20"].C - D["KOA028_T_2_4_20"].C - D["KOA028_T_2_5_20"].C));
                    }
                }

                // Column 21 goes back to row 3 first, followed by rows 4, 5, 6, 9 and 7.
                _work += D["KOA028_T_2_3_20"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_21"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_3_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_3_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work - temp1), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C));
                    }
                }

                // After this, _work covers every row 3 carried column from 1 to 21, which makes
                // 2_3_22 the final remainder.
                _work += D["KOA028_T_2_3_21"].C;
                // Row 3's remainder after all carried columns. It is clamped at zero, so an
                // over-large carry never turns it negative.
                D["KOA028_T_2_3_22"].C = Utility.NegativeToZero(D["KOA028_T_2_3_0"].C - _work);

                work_max += D["KOA028_T_2_4_20"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_4_21"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_4_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_4_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max - D["KOA128_T_3_4_23"].C - D["KOA128_T_3_4_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C));
                    }
                }

                work_max += D["KOA028_T_2_4_21"].C;
                // 2_4_22 is row 4's remainder after all its carried columns. It is written only
                // when the input check allows, while the remainders of rows 5, 6, 9 and 7 below
                // are written unconditionally.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_4_22"))
                {
                    D["KOA028_T_2_4_22"].C = Utility.NegativeToZero(D["KOA028_T_2_4_0"].C - work_max);
                }


                work_max5 += D["KOA028_T_2_5_20"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_5_21"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_5_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_5_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5 - D["KOA128_T_3_5_23"].C - D["KOA128_T_3_5_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C));
                    }
                }


                // work_max5 now covers columns 6, 7, 13, 14, 20 and 21, so 2_5_22 is what row 5
                // has left.
                work_max5 += D["KOA028_T_2_5_21"].C;
                D["KOA028_T_2_5_22"].C = Utility.NegativeToZero(D["KOA028_T_2_5_0"].C - work_max5);


                // Row 6 takes only columns 7, 14 and 21. Its total gains column 14 here and column
                // 21 after the next step.
                SoshiKatsuYouMax += D["KOA028_T_2_6_14"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_6_21"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_6_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_6_0"].C - SoshiKatsuYouMax), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C - D["KOA028_T_2_5_21"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_6_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_6_0"].C - SoshiKatsuYouMax - D["KOA128_T_3_6_23"].C - D["KOA128_T_3_6_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C - D["KOA028_T_2_5_21"].C));
                    }
                }
                SoshiKatsuYouMax += D["KOA028_T_2_6_21"].C;
                D["KOA028_T_2_6_22"].C = Utility.NegativeToZero(D["KOA028_T_2_6_0"].C - SoshiKatsuYouMax);


                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_9_21"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_9_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_9_0"].C - D["KOA028_T_2_9_7"].C - D["KOA028_T_2_9_14"].C), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C - D["KOA028_T_2_5_21"].C - D["KOA028_T_2_6_21"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_9_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_9_0"].C - D["KOA028_T_2_9_7"].C - D["KOA028_T_2_9_14"].C - D["KOA128_T_3_9_23"].C - D["KOA128_T_3_9_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C - D["KOA028_T_2_5_21"].C - D["KOA028_T_2_6_21"].C));
                    }
                }
                // Row 9's remainder subtracts its three takes directly, in the same way its
                // columns were limited.
                D["KOA028_T_2_9_22"].C = Utility.NegativeToZero(D["KOA028_T_2_9_0"].C - D["KOA028_T_2_9_7"].C - D["KOA028_T_2_9_14"].C - D["KOA028_T_2_9_21"].C);


                // Row 7 follows the same 7, 14, 21 pattern through work_max7, so 2_7_22 is what
                // those takes leave of 2_7_0.
                work_max7 += D["KOA028_T_2_7_14"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_7_21"))
                {
                    if (SinkokuKind == Table_KKIHON.SinkokuKind.損失)
                    {
                        D["KOA028_T_2_7_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_7_0"].C - work_max7), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C - D["KOA028_T_2_5_21"].C - D["KOA028_T_2_6_21"].C - D["KOA028_T_2_9_21"].C));
                    }
                    else if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災)
                    {
                        D["KOA028_T_2_7_21"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_7_0"].C - work_max7 - D["KOA128_T_3_7_23"].C - D["KOA128_T_3_7_13"].C), Utility.NegativeToZero(D["KOA028_T_2_1_21"].C - D["KOA028_T_2_3_21"].C - D["KOA028_T_2_4_21"].C - D["KOA028_T_2_5_21"].C - D["KOA028_T_2_6_21"].C - D["KOA028_T_2_9_21"].C));
                    }
                }

                work_max7 += D["KOA028_T_2_7_21"].C;
                D["KOA028_T_2_7_22"].C = Utility.NegativeToZero(D["KOA028_T_2_7_0"].C - work_max7);

                // Row 2 is the total taken in each column. It is a copy of row 3 for columns 1 to
                // 5, 8 to 12 and 15 to 19. It sums rows 3 to 5 for columns 6, 13 and 20, and rows
                // 3 to 7 and 9 for columns 7, 14 and 21. Each line has its own input check.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_1"))
                    D["KOA028_T_2_2_1"].C = D["KOA028_T_2_3_1"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_2"))
                    D["KOA028_T_2_2_2"].C = D["KOA028_T_2_3_2"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_3"))
                    D["KOA028_T_2_2_3"].C = D["KOA028_T_2_3_3"].C;

                // Row 2 and row 8 of special columns 21 and 22 are set here, well after their row
                // 3 takes. Row 3 is their only taker.
                D["KOA128_T_3_2_21"].C = D["KOA128_T_3_3_21"].C;
                D["KOA128_T_3_2_22"].C = D["KOA128_T_3_3_22"].C;
                D["KOA128_T_3_8_21"].C = D["KOA128_T_3_1_21"].C - D["KOA128_T_3_2_21"].C;
                D["KOA128_T_3_8_22"].C = D["KOA128_T_3_1_22"].C - D["KOA128_T_3_2_22"].C;

                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_4"))
                    D["KOA028_T_2_2_4"].C = D["KOA028_T_2_3_4"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_5"))
                    D["KOA028_T_2_2_5"].C = D["KOA028_T_2_3_5"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_6"))
                    D["KOA028_T_2_2_6"].C = D["KOA028_T_2_3_6"].C + D["KOA028_T_2_4_6"].C + D["KOA028_T_2_5_6"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_7"))
                    D["KOA028_T_2_2_7"].C = D["KOA028_T_2_3_7"].C + D["KOA028_T_2_4_7"].C + D["KOA028_T_2_5_7"].C + D["KOA028_T_2_6_7"].C + D["KOA028_T_2_7_7"].C + D["KOA028_T_2_9_7"].C;

                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_8"))
                    D["KOA028_T_2_2_8"].C = D["KOA028_T_2_3_8"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_9"))
                    D["KOA028_T_2_2_9"].C = D["KOA028_T_2_3_9"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_10"))
                    D["KOA028_T_2_2_10"].C = D["KOA028_T_2_3_10"].C;

                // JyokonAll3 leaves out columns 21 to 23 because the lines below subtract them one
                // by one. JyokonAll3 plus those three therefore equals temp1.
                decimal JyokonAll3 = D["KOA128_T_3_3_11"].C + D["KOA128_T_3_3_12"].C + D["KOA128_T_3_3_13"].C + D["KOA128_T_3_3_20"].C +
                                D["KOA128_T_3_3_27"].C + D["KOA128_T_3_3_28"].C + D["KOA128_T_3_3_29"].C;      //一般株式等と上場株式等に係る譲渡損失から控除（雑損、医療、寄付、特定中山間、特定支出、特定理美容、特定災害）

                // Columns 31 and 32 are taken from the row 3 remainder after every carried column
                // (2_3_22), less the special deductions already used. Columns 33, 41, 42 and 43
                // below continue the same chain.
                D["KOA128_T_3_3_31"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_22"].C - JyokonAll3 - D["KOA128_T_3_3_21"].C - D["KOA128_T_3_3_22"].C -
                                                D["KOA128_T_3_3_23"].C), D["KOA128_T_3_1_31"].C);
                // Column 32 also subtracts column 31, which continues the chain.
                D["KOA128_T_3_3_32"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_22"].C - JyokonAll3 - D["KOA128_T_3_3_21"].C - D["KOA128_T_3_3_22"].C -
                                                D["KOA128_T_3_3_23"].C - D["KOA128_T_3_3_31"].C), D["KOA128_T_3_1_32"].C);
                // Both columns are taken only by row 3, so row 2 copies row 3.
                D["KOA128_T_3_2_31"].C = D["KOA128_T_3_3_31"].C;
                D["KOA128_T_3_2_32"].C = D["KOA128_T_3_3_32"].C;

                D["KOA128_T_3_8_31"].C = D["KOA128_T_3_1_31"].C - D["KOA128_T_3_2_31"].C;
                D["KOA128_T_3_8_32"].C = D["KOA128_T_3_1_32"].C - D["KOA128_T_3_2_32"].C;

                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_11"))
                    D["KOA028_T_2_2_11"].C = D["KOA028_T_2_3_11"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_12"))
                    D["KOA028_T_2_2_12"].C = D["KOA028_T_2_3_12"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_13"))
                    D["KOA028_T_2_2_13"].C = D["KOA028_T_2_3_13"].C + D["KOA028_T_2_4_13"].C + D["KOA028_T_2_5_13"].C;

                // Column 33 starts in row 3 after 31 and 32, and then moves on to rows 4 to 9.
                D["KOA128_T_3_3_33"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_22"].C - JyokonAll3 - D["KOA128_T_3_3_21"].C - D["KOA128_T_3_3_22"].C -
                                                D["KOA128_T_3_3_23"].C - D["KOA128_T_3_3_31"].C - D["KOA128_T_3_3_32"].C), D["KOA128_T_3_1_33"].C);
                // Rows 4 to 9 of column 33 are each limited by that row's final remainder less
                // columns 23 and 13, and by what remains of 3_1_33 after the earlier rows.
                D["KOA128_T_3_4_33"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_22"].C - D["KOA128_T_3_4_23"].C -
                                                D["KOA128_T_3_4_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_33"].C - D["KOA128_T_3_3_33"].C));
                // Row 5's room is its final remainder 2_5_22 less its shares of columns 23 and 13.
                D["KOA128_T_3_5_33"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_22"].C - D["KOA128_T_3_5_23"].C - D["KOA128_T_3_5_13"].C),
                                                Utility.NegativeToZero(D["KOA128_T_3_1_33"].C - D["KOA128_T_3_3_33"].C - D["KOA128_T_3_4_33"].C));
                D["KOA128_T_3_6_33"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_6_22"].C - D["KOA128_T_3_6_23"].C - D["KOA128_T_3_6_13"].C),
                                                Utility.NegativeToZero(D["KOA128_T_3_1_33"].C - D["KOA128_T_3_3_33"].C - D["KOA128_T_3_4_33"].C - D["KOA128_T_3_5_33"].C));
                D["KOA128_T_3_9_33"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_9_22"].C - D["KOA128_T_3_9_23"].C - D["KOA128_T_3_9_13"].C),
                                                Utility.NegativeToZero(D["KOA128_T_3_1_33"].C - D["KOA128_T_3_3_33"].C - D["KOA128_T_3_4_33"].C - D["KOA128_T_3_5_33"].C - D["KOA128_T_3_6_33"].C));

                D["KOA128_T_3_7_33"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_7_22"].C - D["KOA128_T_3_7_23"].C - D["KOA128_T_3_7_13"].C),
                                                Utility.NegativeToZero(D["KOA128_T_3_1_33"].C - D["KOA128_T_3_3_33"].C - D["KOA128_T_3_4_33"].C - D["KOA128_T_3_5_33"].C -
                                                D["KOA128_T_3_6_33"].C - D["KOA128_T_3_9_33"].C));
                // Row 2 sums the six row shares, and row 8 is what is left of 3_1_33.
                D["KOA128_T_3_2_33"].C = D["KOA128_T_3_3_33"].C + D["KOA128_T_3_4_33"].C + D["KOA128_T_3_5_33"].C + D["KOA128_T_3_6_33"].C + D["KOA128_T_3_7_33"].C + D["KOA128_T_3_9_33"].C;
                D["KOA128_T_3_8_33"].C = D["KOA128_T_3_1_33"].C - D["KOA128_T_3_2_33"].C;

                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_14"))
                    D["KOA028_T_2_2_14"].C = D["KOA028_T_2_3_14"].C + D["KOA028_T_2_4_14"].C + D["KOA028_T_2_5_14"].C + D["KOA028_T_2_6_14"].C + D["KOA028_T_2_7_14"].C + D["KOA028_T_2_9_14"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_15"))
                    D["KOA028_T_2_2_15"].C = D["KOA028_T_2_3_15"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_16"))
                    D["KOA028_T_2_2_16"].C = D["KOA028_T_2_3_16"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_17"))
                    D["KOA028_T_2_2_17"].C = D["KOA028_T_2_3_17"].C;

                // Columns 41 and 42 are taken only by row 3 and come after 33. Column 42 also
                // subtracts 41.
                D["KOA128_T_3_3_41"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_22"].C - JyokonAll3 - D["KOA128_T_3_3_21"].C - D["KOA128_T_3_3_22"].C -
                                                D["KOA128_T_3_3_23"].C - D["KOA128_T_3_3_31"].C - D["KOA128_T_3_3_32"].C - D["KOA128_T_3_3_33"].C), D["KOA128_T_3_1_41"].C);
                D["KOA128_T_3_3_42"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_22"].C - JyokonAll3 - D["KOA128_T_3_3_21"].C - D["KOA128_T_3_3_22"].C -
                                                D["KOA128_T_3_3_23"].C - D["KOA128_T_3_3_31"].C - D["KOA128_T_3_3_32"].C - D["KOA128_T_3_3_33"].C - D["KOA128_T_3_3_41"].C), D["KOA128_T_3_1_42"].C);
                D["KOA128_T_3_2_41"].C = D["KOA128_T_3_3_41"].C;
                D["KOA128_T_3_2_42"].C = D["KOA128_T_3_3_42"].C;

                D["KOA128_T_3_8_41"].C = D["KOA128_T_3_1_41"].C - D["KOA128_T_3_2_41"].C;
                D["KOA128_T_3_8_42"].C = D["KOA128_T_3_1_42"].C - D["KOA128_T_3_2_42"].C;


                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_18"))
                    D["KOA028_T_2_2_18"].C = D["KOA028_T_2_3_18"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_19"))
                    D["KOA028_T_2_2_19"].C = D["KOA028_T_2_3_19"].C;
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_20"))
                    D["KOA028_T_2_2_20"].C = D["KOA028_T_2_3_20"].C + D["KOA028_T_2_4_20"].C + D["KOA028_T_2_5_20"].C;

                // Column 43 is the last in the row 3 chain and subtracts every earlier special
                // column.
                D["KOA128_T_3_3_43"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_3_22"].C - JyokonAll3 - D["KOA128_T_3_3_21"].C - D["KOA128_T_3_3_22"].C -
                                                D["KOA128_T_3_3_23"].C - D["KOA128_T_3_3_31"].C - D["KOA128_T_3_3_32"].C - D["KOA128_T_3_3_33"].C - D["KOA128_T_3_3_41"].C -
                                                D["KOA128_T_3_3_42"].C), D["KOA128_T_3_1_43"].C);

                // Row 4's room now also subtracts its column 33 share, which was taken before
                // column 43.
                D["KOA128_T_3_4_43"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_4_22"].C - D["KOA128_T_3_4_33"].C - D["KOA128_T_3_4_23"].C - D["KOA128_T_3_4_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_43"].C - D["KOA128_T_3_3_43"].C));
                D["KOA128_T_3_5_43"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_5_22"].C - D["KOA128_T_3_5_33"].C - D["KOA128_T_3_5_23"].C - D["KOA128_T_3_5_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_43"].C - D["KOA128_T_3_3_43"].C - D["KOA128_T_3_4_43"].C));
                D["KOA128_T_3_6_43"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_6_22"].C - D["KOA128_T_3_6_33"].C - D["KOA128_T_3_6_23"].C - D["KOA128_T_3_6_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_43"].C - D["KOA128_T_3_3_43"].C - D["KOA128_T_3_4_43"].C - D["KOA128_T_3_5_43"].C));
                D["KOA128_T_3_9_43"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_9_22"].C - D["KOA128_T_3_9_33"].C - D["KOA128_T_3_9_23"].C - D["KOA128_T_3_9_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_43"].C - D["KOA128_T_3_3_43"].C - D["KOA128_T_3_4_43"].C - D["KOA128_T_3_5_43"].C - D["KOA128_T_3_6_43"].C));

                D["KOA128_T_3_7_43"].C = Math.Min(Utility.NegativeToZero(D["KOA028_T_2_7_22"].C - D["KOA128_T_3_7_33"].C - D["KOA128_T_3_7_23"].C - D["KOA128_T_3_7_13"].C), Utility.NegativeToZero(D["KOA128_T_3_1_43"].C - D["KOA128_T_3_3_43"].C - D["KOA128_T_3_4_43"].C - D["KOA128_T_3_5_43"].C - D["KOA128_T_3_6_43"].C - D["KOA128_T_3_9_43"].C));
                D["KOA128_T_3_2_43"].C = D["KOA128_T_3_3_43"].C + D["KOA128_T_3_4_43"].C + D["KOA128_T_3_5_43"].C + D["KOA128_T_3_6_43"].C + D["KOA128_T_3_7_43"].C + D["KOA128_T_3_9_43"].C;
                D["KOA128_T_3_8_43"].C = D["KOA128_T_3_1_43"].C - D["KOA128_T_3_2_43"].C;

                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_2_21"))
                    D["KOA028_T_2_2_21"].C = D["KOA028_T_2_3_21"].C + D["KOA028_T_2_4_21"].C + D["KOA028_T_2_5_21"].C + D["KOA028_T_2_6_21"].C + D["KOA028_T_2_7_21"].C + D["KOA028_T_2_9_21"].C;

                // Row 8 is the part of each carried amount that the rows did not use up.
                D["KOA028_T_2_8_8"].C = D["KOA028_T_2_1_8"].C - D["KOA028_T_2_2_8"].C;
                // Row 8 is set for columns 8 to 21 and not for columns 1 to 7. It is not floored,
                // so it is row 1 less row 2 as they stand.
                D["KOA028_T_2_8_9"].C = D["KOA028_T_2_1_9"].C - D["KOA028_T_2_2_9"].C;
                D["KOA028_T_2_8_10"].C = D["KOA028_T_2_1_10"].C - D["KOA028_T_2_2_10"].C;
                D["KOA028_T_2_8_11"].C = D["KOA028_T_2_1_11"].C - D["KOA028_T_2_2_11"].C;
                D["KOA028_T_2_8_12"].C = D["KOA028_T_2_1_12"].C - D["KOA028_T_2_2_12"].C;
                D["KOA028_T_2_8_13"].C = D["KOA028_T_2_1_13"].C - D["KOA028_T_2_2_13"].C;
                D["KOA028_T_2_8_14"].C = D["KOA028_T_2_1_14"].C - D["KOA028_T_2_2_14"].C;
                D["KOA028_T_2_8_15"].C = D["KOA028_T_2_1_15"].C - D["KOA028_T_2_2_15"].C;
                D["KOA028_T_2_8_16"].C = D["KOA028_T_2_1_16"].C - D["KOA028_T_2_2_16"].C;
                D["KOA028_T_2_8_17"].C = D["KOA028_T_2_1_17"].C - D["KOA028_T_2_2_17"].C;
                D["KOA028_T_2_8_18"].C = D["KOA028_T_2_1_18"].C - D["KOA028_T_2_2_18"].C;
                D["KOA028_T_2_8_19"].C = D["KOA028_T_2_1_19"].C - D["KOA028_T_2_2_19"].C;
                D["KOA028_T_2_8_20"].C = D["KOA028_T_2_1_20"].C - D["KOA028_T_2_2_20"].C;
                D["KOA028_T_2_8_21"].C = D["KOA028_T_2_1_21"].C - D["KOA028_T_2_2_21"].C;

                // In the disaster variant these per-row residues after all special deductions
                // drive the separate amounts in section 4 (see the row 4 and row 5 splits below).
                // The plain loss variant uses the 2_x_22 remainders instead.
                D["KOA128_T_4_3_1"].C = Utility.NegativeToZero(D["KOA028_T_2_3_22"].C - D["KOA128_T_3_3_31"].C - D["KOA128_T_3_3_32"].C - D["KOA128_T_3_3_33"].C - D["KOA128_T_3_3_41"].C - D["KOA128_T_3_3_42"].C - D["KOA128_T_3_3_43"].C - temp1);
                // Rows 4 to 9 each subtract their shares of columns 23, 33, 43 and 13 from their
                // final remainder. Example: 2_4_22 = 1,000 with shares of 100, 200, 0 and 50 gives
                // 650.
                D["KOA128_T_4_4_1"].C = Utility.NegativeToZero(D["KOA028_T_2_4_22"].C - D["KOA128_T_3_4_23"].C - D["KOA128_T_3_4_33"].C - D["KOA128_T_3_4_43"].C - D["KOA128_T_3_4_13"].C);
                D["KOA128_T_4_5_1"].C = Utility.NegativeToZero(D["KOA028_T_2_5_22"].C - D["KOA128_T_3_5_23"].C - D["KOA128_T_3_5_33"].C - D["KOA128_T_3_5_43"].C - D["KOA128_T_3_5_13"].C);
                D["KOA128_T_4_9_1"].C = Utility.NegativeToZero(D["KOA028_T_2_9_22"].C - D["KOA128_T_3_9_23"].C - D["KOA128_T_3_9_33"].C - D["KOA128_T_3_9_43"].C - D["KOA128_T_3_9_13"].C);
                D["KOA128_T_4_6_1"].C = Utility.NegativeToZero(D["KOA028_T_2_6_22"].C - D["KOA128_T_3_6_23"].C - D["KOA128_T_3_6_33"].C - D["KOA128_T_3_6_43"].C - D["KOA128_T_3_6_13"].C);
                D["KOA128_T_4_7_1"].C = Utility.NegativeToZero(D["KOA028_T_2_7_22"].C - D["KOA128_T_3_7_23"].C - D["KOA128_T_3_7_33"].C - D["KOA128_T_3_7_43"].C - D["KOA128_T_3_7_13"].C);

                //2018年震災増示対応
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_24"))
                    D["KOA028_T_2_3_24"].C = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災
                                                                                ? D["KOA028_T_2_6_7"].C + D["KOA028_T_2_6_14"].C + D["KOA028_T_2_6_21"].C + D["KOA026_T_2_5_1"].C + D["KOA026_T_2_5_2"].C + D["KOA128_T_3_6_33"].C + D["KOA128_T_3_6_43"].C + D["KOA128_T_3_6_23"].C + D["KOA128_T_3_6_13"].C
                                                                                : D["KOA028_T_2_6_7"].C + D["KOA028_T_2_6_14"].C + D["KOA028_T_2_6_21"].C + D["KOA026_T_2_5_1"].C + D["KOA026_T_2_5_2"].C;

                // 2_3_26 is the sum of row 9's takes in columns 7, 14 and 21 and KOA026_T_2_5_4.
                // In 損失震災 it also adds row 9's special shares.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_26"))
                    D["KOA028_T_2_3_26"].C = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災
                                                                                ? D["KOA028_T_2_9_7"].C + D["KOA028_T_2_9_14"].C + D["KOA028_T_2_9_21"].C + D["KOA026_T_2_5_4"].C + D["KOA128_T_3_9_33"].C + D["KOA128_T_3_9_43"].C + D["KOA128_T_3_9_23"].C + D["KOA128_T_3_9_13"].C
                                                                                : D["KOA028_T_2_9_7"].C + D["KOA028_T_2_9_14"].C + D["KOA028_T_2_9_21"].C + D["KOA026_T_2_5_4"].C;
                                                
                // 2_3_25 does the same for row 7 with KOA026_T_2_5_3. Rows 6, 9 and 7 go to fields
                // 24, 26 and 25, which is not row order.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_2_3_25"))
                    D["KOA028_T_2_3_25"].C = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災
                                                                                ? D["KOA028_T_2_7_7"].C + D["KOA028_T_2_7_14"].C + D["KOA028_T_2_7_21"].C + D["KOA026_T_2_5_3"].C + D["KOA128_T_3_7_33"].C + D["KOA128_T_3_7_43"].C + D["KOA128_T_3_7_23"].C + D["KOA128_T_3_7_13"].C
                                                                                : D["KOA028_T_2_7_7"].C + D["KOA028_T_2_7_14"].C + D["KOA028_T_2_7_21"].C + D["KOA026_T_2_5_3"].C;

                // 3_1_1 totals the six row residues. It uses the section 4 residues for 損失震災 and
                // the 2_x_22 remainders for every other kind.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_3_1_1"))
                    D["KOA028_T_3_1_1"].C = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災
                                             ? D["KOA128_T_4_3_1"].C + D["KOA128_T_4_4_1"].C + D["KOA128_T_4_5_1"].C + D["KOA128_T_4_6_1"].C + D["KOA128_T_4_7_1"].C + D["KOA128_T_4_9_1"].C
                                             : D["KOA028_T_2_3_22"].C + D["KOA028_T_2_4_22"].C + D["KOA028_T_2_5_22"].C + D["KOA028_T_2_6_22"].C + D["KOA028_T_2_7_22"].C + D["KOA028_T_2_9_22"].C;

                // 3_1_2 and KOA128_T_2_1_1 split KOS022_T_2_2_11 in two, so together they always
                // equal it. Example: 2_2_11 = 900 and 2_2_13 = 300 give 600 and 300.
                D["KOA028_T_3_1_2"].C = D["KOS022_T_2_2_11"].C - D["KOS022_T_2_2_13"].C;
                D["KOA128_T_2_1_1"].C = D["KOS022_T_2_2_13"].C;

                // The row 4 residue is split at the KODE01_T_1_6_10 limit: the part up to it goes
                // to 4_1_2 and the excess to 4_1_1. Example: 5,000,000 with a limit of 3,000,000
                // gives 3,000,000 and 2,000,000. Zero or negative clears both.
                decimal TankiJouto = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 ? D["KOA128_T_4_4_1"].C : D["KOA028_T_2_4_22"].C;
                // A zero or negative residue clears both parts without consulting the limit.
                if (TankiJouto <= 0)
                {
                    D["KOA028_T_4_1_2"].C = 0;
                    D["KOA028_T_4_1_1"].C = 0;
                }
                else
                {
                    // Example: a residue of 2,000,000 under a limit of 3,000,000 gives 2,000,000
                    // and 0. In both cases the two parts add up to the residue.
                    D["KOA028_T_4_1_2"].C = Math.Min(TankiJouto, D["KODE01_T_1_6_10"].C);
                    D["KOA028_T_4_1_1"].C = Utility.NegativeToZero(TankiJouto - D["KODE01_T_1_6_10"].C);
                }

                // The row 5 residue is split into three tiers: first up to KODE01_T_1_6_15 into
                // 4_1_5, then up to KODE01_T_1_6_14 into 4_1_4, and the rest into 4_1_3. Example:
                // 10,000 with tiers of 3,000 and 4,000 gives 3,000, 4,000 and 3,000. The three
                // parts always add up to the residue.
                decimal ChoukiJouto = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 ? D["KOA128_T_4_5_1"].C : D["KOA028_T_2_5_22"].C;
                if (ChoukiJouto <= 0)
                {
                    D["KOA028_T_4_1_3"].C = 0;
                    D["KOA028_T_4_1_4"].C = 0;
                    D["KOA028_T_4_1_5"].C = 0;
                }
                else if (ChoukiJouto <= D["KODE01_T_1_6_15"].C)
                {
                    // The whole residue fits in the first tier, so the other two get zero.
                    D["KOA028_T_4_1_5"].C = ChoukiJouto;
                    D["KOA028_T_4_1_3"].C = 0;
                    D["KOA028_T_4_1_4"].C = 0;
                }
                else if ((ChoukiJouto - D["KODE01_T_1_6_15"].C) <= D["KODE01_T_1_6_14"].C)
                {
                    // Example: 5,000 with tiers of 3,000 and 4,000 gives 3,000 in 4_1_5 and 2,000
                    // in 4_1_4.
                    D["KOA028_T_4_1_5"].C = D["KODE01_T_1_6_15"].C;
                    D["KOA028_T_4_1_4"].C = ChoukiJouto - D["KODE01_T_1_6_15"].C;
                    D["KOA028_T_4_1_3"].C = 0;
                }
                else
                {
                    D["KOA028_T_4_1_5"].C = D["KODE01_T_1_6_15"].C;
                    D["KOA028_T_4_1_4"].C = D["KODE01_T_1_6_14"].C;
                    D["KOA028_T_4_1_3"].C = ChoukiJouto - D["KODE01_T_1_6_14"].C - D["KODE01_T_1_6_15"].C;
                }

                // Each separate amount is reduced by its KOA026 counterpart and floored at zero.
                D["KOA028_T_4_3_1"].C = Utility.NegativeToZero(D["KOA028_T_4_1_1"].C - D["KOA026_T_1_6_1"].C);
                // 4_3_3 to 4_3_5 pair with KOA026_T_1_6_4 to 1_6_6. KOA026_T_1_6_3 is not used
                // here.
                D["KOA028_T_4_3_2"].C = Utility.NegativeToZero(D["KOA028_T_4_1_2"].C - D["KOA026_T_1_6_2"].C);
                D["KOA028_T_4_3_3"].C = Utility.NegativeToZero(D["KOA028_T_4_1_3"].C - D["KOA026_T_1_6_4"].C);
                D["KOA028_T_4_3_4"].C = Utility.NegativeToZero(D["KOA028_T_4_1_4"].C - D["KOA026_T_1_6_5"].C);
                D["KOA028_T_4_3_5"].C = Utility.NegativeToZero(D["KOA028_T_4_1_5"].C - D["KOA026_T_1_6_6"].C);

                // KOA024_T_10_1_16 is used up across the separate amounts in the order 1, 2, 3, 4,
                // 5, 6, 10, 8. Each step takes the lesser of its amount and what is left, and the
                // clamp keeps a used-up pool at zero. Example: a pool of 500 with amounts 300 and
                // 400 takes 300, then 200.
                decimal temp3 = Utility.NegativeToZero(Math.Min(D["KOA028_T_4_3_1"].C, D["KOA024_T_10_1_16"].C));
                // 5_1_1 is 4_3_1 less its share of the pool, then passed through Utility.RoundDown
                // with 3. The write is guarded, but the pool share is taken whether or not it is
                // written.
                if (Utility.DataFieldInputCheck(D, "KOA028_T_5_1_1"))
                    D["KOA028_T_5_1_1"].C = Utility.RoundDown(D["KOA028_T_4_3_1"].C - temp3, 3);

                // tmp1 takes from whatever temp3 left of the pool. If the pool is already used up,
                // the difference is negative, Min returns it, and the clamp makes it zero.
                decimal tmp1 = Utility.NegativeToZero(Math.Min(D["KOA028_T_4_3_2"].C, D["KOA024_T_10_1_16"].C - temp3));
                if (Utility.DataFieldInputCheck(D, "KOA028_T_5_1_2"))
                    D["KOA028_T_5_1_2"].C = Utility.RoundDown(D["KOA028_T_4_3_2"].C - tmp1, 3);

                decimal temp4 = Utility.NegativeToZero(Math.Min(D["KOA028_T_4_3_3"].C, D["KOA024_T_10_1_16"].C - temp3 - tmp1));
                if (Utility.DataFieldInputCheck(D, "KOA028_T_5_1_3"))
                    D["KOA028_T_5_1_3"].C = Utility.RoundDown(D["KOA028_T_4_3_3"].C - temp4, 3);

                decimal temp5 = Utility.NegativeToZero(Math.Min(D["KOA028_T_4_3_4"].C, D["KOA024_T_10_1_16"].C - temp3 - tmp1 - temp4));
                if (Utility.DataFieldInputCheck(D, "KOA028_T_5_1_4"))
                    D["KOA028_T_5_1_4"].C = Utility.RoundDown(D["KOA028_T_4_3_4"].C - temp5, 3);

                // Column 5 subtracts all four earlier shares from the pool before it takes its
                // own.
                decimal temp6 = Utility.NegativeToZero(Math.Min(D["KOA028_T_4_3_5"].C, D["KOA024_T_10_1_16"].C - temp3 - tmp1 - temp4 - temp5));
                if (Utility.DataFieldInputCheck(D, "KOA028_T_5_1_5"))
                    D["KOA028_T_5_1_5"].C = Utility.RoundDown(D["KOA028_T_4_3_5"].C - temp6, 3);


                // From column 6 on, the separate amount is taken straight from the row residue
                // (disaster or plain) rather than from a section 4 line.
                decimal temp7 = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 ? D["KOA128_T_4_6_1"].C : D["KOA028_T_2_6_22"].C;

                // Column 6 draws on the pool after columns 1 to 5.
                decimal temp8 = Utility.NegativeToZero(Math.Min(temp7, D["KOA024_T_10_1_16"].C - temp3 - tmp1 - temp4 - temp5 - temp6));
                if (Utility.DataFieldInputCheck(D, "KOA028_T_5_1_6"))
                    D["KOA028_T_5_1_6"].C = Utility.RoundDown(temp7 - temp8, 3);

                // Column 7 is always zero here, and its tax KOA028_T_5_2_7 is zero too.
                D["KOA028_T_5_1_7"].C = 0;

                // Column 10 uses the row 9 residue and draws on the pool before column 8 does.
                decimal temp9 = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 ? D["KOA128_T_4_9_1"].C : D["KOA028_T_2_9_22"].C;
                decimal temp10 = Utility.NegativeToZero(Math.Min(temp9, D["KOA024_T_10_1_16"].C - temp3 - tmp1 - temp4 - temp5 - temp6 - temp8));
                if (Utility.DataFieldInputCheck(D, "KOA028_T_5_1_10"))
                    D["KOA028_T_5_1_10"].C = Utility.RoundDown(temp9 - temp10, 3);

                // Column 8 is last in the pool order and uses the row 7 residue.
                decimal temp11 = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 ? D["KOA128_T_4_7_1"].C : D["KOA028_T_2_7_22"].C;
                decimal temp12 = Utility.NegativeToZero(Math.Min(temp11, D["KOA024_T_10_1_16"].C - temp3 - tmp1 - temp4 - temp5 - temp6 - temp8 - temp10));
                if (Utility.DataFieldInputCheck(D, "KOA028_T_5_1_8"))
                    D["KOA028_T_5_1_8"].C = Utility.RoundDown(temp11 - temp12, 3);

                // Each row 2 amount in section 5 is its row 1 amount times a fixed factor. These
                // products are not passed through RoundDown.
                D["KOA028_T_5_2_1"].C = D["KOA028_T_5_1_1"].C * 0.30M;
                D["KOA028_T_5_2_2"].C = D["KOA028_T_5_1_2"].C * 0.15M;
                D["KOA028_T_5_2_3"].C = D["KOA028_T_5_1_3"].C * 0.15M;
                // Above 20,000,000 the amount is taxed at 15% less 1,000,000, so the two branches
                // meet at the boundary: 20,000,000 × 0.1 = 2,000,000 and 20,000,000 × 0.15 −
                // 1,000,000 = 2,000,000. Change the rate, the threshold and the subtraction
                // together or the result will jump at the threshold.
                D["KOA028_T_5_2_4"].C = D["KOA028_T_5_1_4"].C <= 20000000M ? Utility.NegativeToZero(D["KOA028_T_5_1_4"].C * 0.1M) : Utility.NegativeToZero((D["KOA028_T_5_1_4"].C * 0.15M - 1000000));
                // Same two-rate rule with a 60,000,000 threshold. Both branches give 6,000,000
                // there (60,000,000 × 0.1, and 60,000,000 × 0.15 − 3,000,000), so the 3,000,000
                // offset has to stay in step with the threshold.
                D["KOA028_T_5_2_5"].C = D["KOA028_T_5_1_5"].C <= 60000000M ? Utility.NegativeToZero(D["KOA028_T_5_1_5"].C * 0.1M) : Utility.NegativeToZero((D["KOA028_T_5_1_5"].C * 0.15M - 3000000));
                // Columns 6, 10 and 8 use the same 0.15 factor. Column 7 stays zero to match
                // 5_1_7.
                D["KOA028_T_5_2_6"].C = D["KOA028_T_5_1_6"].C * 0.15M;
                D["KOA028_T_5_2_7"].C = 0;
                D["KOA028_T_5_2_10"].C = D["KOA028_T_5_1_10"].C * 0.15M;
                D["KOA028_T_5_2_8"].C = D["KOA028_T_5_1_8"].C * 0.15M;

                // wk0 starts at zero, so the total is rebuilt on every run instead of being added
                // to a prior total.
                decimal wk0 = 0;
                // The loop covers columns 1 to 8, which includes 7 (always zero) and stops before
                // 9. Column 9 is the total written below, so widening the loop would add its own
                // previous value back in. Column 10 sits outside the numbered range, which is why
                // it is added separately.
                for (int i = 1; i <= 8; i++)
                {
                    // The loop reads 5_2_1 to 5_2_8 by appending the index to the key, so renaming
                    // one of those fields means changing this loop too.
                    wk0 += D["KOA028_T_5_2_" + Convert.ToString(i)].C;
                }
                D["KOA028_T_5_2_9"].C = wk0 + D["KOA028_T_5_2_10"].C;


                //2018年震災増示対応
                decimal temp13 = Utility.PositiveToZero(D["KOA027_T_2_7_6"].C);
                // limit30 uses KOA027_T_2_7_6 and KOA128_T_1_4_1, the two amounts that also feed
                // the short-term split above, and keeps the larger of the clamped first and the
                // negated second.
                decimal limit30 = Math.Max(temp13, -D["KOA128_T_1_4_1"].C);
                // Columns 27 and 30 are filled only for a white filer on a disaster-loss return,
                // and are zero in every other case. Example: KOA128_T_1_1_1 = -500 and limit30 =
                // -200 give 27 = 300 and 30 = 200.
                if (SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 && AoSiro == Table_KKIHON.AoSiro.白色)
                {
                    // A zero KOA128_T_1_1_1 clears both columns.
                    if (D["KOA128_T_1_1_1"].C != 0)
                    {
                        if (D["KOA128_T_1_1_1"].C < limit30)
                        {
                            // In both branches, 27 plus 30 equals -KOA128_T_1_1_1. Here, with x =
                            // KOA128_T_1_1_1, (limit30 - x) + (-limit30) = -x.
                            D["KOA028_T_2_1_27"].C = -(D["KOA128_T_1_1_1"].C - limit30);
                            D["KOA028_T_2_1_30"].C = -limit30;
                        }
                        else
                        {
                            // When KOA128_T_1_1_1 is not below limit30, the whole negated amount
                            // goes to column 30.
                            D["KOA028_T_2_1_27"].C = 0;
                            D["KOA028_T_2_1_30"].C = -D["KOA128_T_1_1_1"].C;
                        }
                    }
                    else
                    {
                        D["KOA028_T_2_1_27"].C = 0;
                        D["KOA028_T_2_1_30"].C = 0;
                    }
                }
                else
                {
                    D["KOA028_T_2_1_27"].C = 0;
                    D["KOA028_T_2_1_30"].C = 0;
                }

                // Same condition as above. The KOA128 amounts are stored negated.
                D["KOA028_T_2_1_28"].C = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 && AoSiro == Table_KKIHON.AoSiro.白色 ? -D["KOA128_T_1_6_1"].C : 0;
                // Column 29 mirrors column 28 but takes the short-term KOA128 amount instead of
                // the long-term one.
                D["KOA028_T_2_1_29"].C = SinkokuKind == Table_KKIHON.SinkokuKind.損失震災 && AoSiro == Table_KKIHON.AoSiro.白色 ? -D["KOA128_T_1_5_1"].C : 0;
            }
            catch (Exception eException_)
            {
                // Any failure is wrapped in a LambdaException so the caller can tell which form's
                // calculation failed.
                throw new LambdaException("KOA028 Calc Error", eException_);
            }
        }
    }
}
