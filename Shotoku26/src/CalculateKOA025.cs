/*
 * Computes the KOA025 sheet of an income tax return held in a DataManager. It runs in two passes.
 * The first sets each field's input attribute from the 青色/白色 kind, the return kind and which other
 * forms are selected. The second fills the sheet from other forms' fields and derives its totals.
 * Steps run in a fixed order, and later steps read fields written earlier in the same call, such
 * as T_6_1_14, which feeds the casualty-loss and company lines. Most writes are guarded by
 * Utility.DataFieldInputCheck, while several totals are written unconditionally, and any exception
 * is rethrown as a LambdaException.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using System;
using System.Data;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// Calculateクラス
    /// </summary>
    public class CalculateKOA025 : ICalculate
    {
        #region 公開プロパティ

        /// <summary>
        /// 申告書様式名取得
        /// </summary>
        public string FormName
        {
            // Returned as the form's identifier, matching the KOA025_ prefix of every field name
            // written by Calculate.
            get { return "KOA025"; }
        }

        #endregion 公開プロパティ

        #region 公開メソッド

        /// <summary>
        /// 計算処理を実行する
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            //==========================
            // ＣＡＬＣ領域
            //==========================

            try
            {
                // 入力不可制御　要素取得
                FieldAttribute Attrib = FieldAttribute.入力;
                // AoSiroKubun drives the 青色/白色 choices in sections 3, 4 and 6. SinkokuKind picks
                // which form's totals feed section 6. ShinkokuKubun is read only by the two 会社
                // lines at the end.
                Table_KKIHON.AoSiro AoSiroKubun = Table_KKIHON.GetAoSiroKubun(D);
                Table_KKIHON.SinkokuKind SinkokuKind = Table_KKIHON.GetSinkokuKind(D);
                ShinkokuKubunCD ShinkokuKubun = Table_KKIHON.GetShinkokuKubun(D);
                // Each flag records whether a form is selected under the given menu group. They
                // are read once, so the attribute pass and the fill pass both see the same
                // selection.
                bool IsKOA111 = MenuUtility.IsFormSelected(D, "KOA111", "SYUSHI");
                bool IsKOA121 = MenuUtility.IsFormSelected(D, "KOA121", "SYUSHI");
                bool IsKOA131 = MenuUtility.IsFormSelected(D, "KOA131", "SYUSHI");
                bool IsKOA211 = MenuUtility.IsFormSelected(D, "KOA211", "KESSAN");
                bool IsKOA221 = MenuUtility.IsFormSelected(D, "KOA221", "KESSAN");
                bool IsKOA241 = MenuUtility.IsFormSelected(D, "KOA241", "KESSAN");
                bool IsKOB010 = MenuUtility.IsFormSelected(D, "KOB010", "KEISAN");
                bool IsKOB060 = MenuUtility.IsFormSelected(D, "KOB060", "KEISAN");
                bool IsKOB131 = MenuUtility.IsFormSelected(D, "KOB131", "KEISAN");
                bool IsKOC081 = MenuUtility.IsFormSelected(D, "KOC081", "KEISAN");
                bool IsKOC111 = MenuUtility.IsFormSelected(D, "KOC111", "KEISAN");
                bool IsKOB200 = MenuUtility.IsFormSelected(D, "KOB200", "KEISAN");
                bool IsKOB100 = MenuUtility.IsFormSelected(D, "KOB100", "KEISAN");
                // The full-row fallback applies when mode T_1_0_1 is 0 and KODE03 column 2 field
                // _100 exceeds 5, or when the mode is 1 and column 3 field _100 exceeds 5. Any
                // other mode never selects it. It is evaluated before the mode can be forced to
                // "2" below, so it reflects the stored mode.
                bool IsDefaultSannpFull = (D["KOA025_T_1_0_1"].C == 0 && D["KODE03_T_1_2_100"].C > 5)
                                        || (D["KOA025_T_1_0_1"].C == 1 && D["KODE03_T_1_3_100"].C > 5);


                //---------------------------------------
                // 入力不可制御
                //---------------------------------------

                if (!IsKOB060)
                {
                    // Without KOB060 the mode is set to "2". Later reads of T_1_0_1 in this method
                    // see this value, while IsDefaultSannpFull keeps the earlier one.
                    D["KOA025_T_1_0_1"].SS = "2";
                }

                //１　所得の内訳

                Attrib = D["KOA025_T_1_0_1"].I < 2 ? FieldAttribute.表示 : FieldAttribute.入力;
                // A mode below 2 shows the breakdown rows read-only, because the fill pass writes
                // them from KODE03 or KOB0601. Any mode of 2 or more leaves them editable.
                for (int i = 1; i < 1 + Table_KOA025.KOA025_2HYO_ROWCOUNT; i++)
                {
                    CalcCommon.SetAtrEx(D["KOA025_T_1_1_" + Convert.ToString(i)], Attrib);
                    CalcCommon.SetAtrEx(D["KOA025_T_1_2_" + Convert.ToString(i)], Attrib);
                    CalcCommon.SetAtrEx(D["KOA025_T_1_3_" + Convert.ToString(i)], Attrib);
                    CalcCommon.SetAtrEx(D["KOA025_T_1_4_" + Convert.ToString(i)], Attrib);
                }

                //３　事業専従者に関する事項

                Attrib = IsKOA111 || IsKOA121 || IsKOA131 || IsKOA211 || IsKOA221 || IsKOA241 ? FieldAttribute.表示 : FieldAttribute.入力;
                // Columns 1, 6 and 7 of every family-employee row lock to display when any of the
                // six KOA1xx/KOA2xx forms tested here is selected.
                for (int i = 1; i < 1 + Table_KOA025.KOA025_JIGYOSENJU_ROWCOUNT; i++)
                {
                    CalcCommon.SetAtrEx(D["KOA025_T_3_1_" + Convert.ToString(i)], Attrib);
                    CalcCommon.SetAtrEx(D["KOA025_T_3_6_" + Convert.ToString(i)], Attrib);
                    CalcCommon.SetAtrEx(D["KOA025_T_3_7_" + Convert.ToString(i)], Attrib);
                }
                // Column 9 locks only for a 青色 return with KOA211, KOA221 or KOA241 selected. A 白色
                // return keeps it editable even with those forms selected.
                Attrib = AoSiroKubun == Table_KKIHON.AoSiro.青色 && (IsKOA211 || IsKOA221 || IsKOA241) ? FieldAttribute.表示 : FieldAttribute.入力;
                for (int i = 1; i < 1 + Table_KOA025.KOA025_JIGYOSENJU_ROWCOUNT; i++)
                {
                    CalcCommon.SetAtrEx(D["KOA025_T_3_9_" + Convert.ToString(i)], Attrib);
                }
                // Column 8 is set through A directly rather than SetAtrEx. It becomes calculated
                // on any return that is not 白色.
                Attrib = AoSiroKubun == Table_KKIHON.AoSiro.白色 ? FieldAttribute.入力 : FieldAttribute.計算;
                for (int i = 1; i < 1 + Table_KOA025.KOA025_JIGYOSENJU_ROWCOUNT; i++)
                {
                    D["KOA025_T_3_8_" + Convert.ToString(i)].A = Attrib;
                }

                //４　雑所得（公的年金等以外）の必要経費の計算

                // 所得金額欄合計
                Attrib = AoSiroKubun == Table_KKIHON.AoSiro.青色 ? FieldAttribute.入力 : FieldAttribute.計算;
                // The section 4 income-amount cells are editable only on 青色 returns. T_4_2_3 is
                // still zeroed in the fill pass regardless of this attribute.
                D["KOA025_T_4_1_3"].A = Attrib;
                D["KOA025_T_4_2_3"].A = Attrib;

                // 非課税所得
                CalcCommon.SetAtrEx(D["KOA025_T_4_2_7"], IsKOC081 || IsKOC111 ? FieldAttribute.表示 : FieldAttribute.入力);          //７　給与所得
                CalcCommon.SetAtrEx(D["KOA025_T_4_2_6"], IsKOC081 || IsKOC111 ? FieldAttribute.表示 : FieldAttribute.入力);          //６　源泉・給与所得以外
                CalcCommon.SetAtrEx(D["KOA025_T_4_2_9"], IsKOA131 || IsKOA221 ? FieldAttribute.表示 : FieldAttribute.入力);          //９　減価償却費
                CalcCommon.SetAtrEx(D["KOA025_T_4_2_10"], AoSiroKubun == Table_KKIHON.AoSiro.白色 ? FieldAttribute.計算 : IsKOA131 || IsKOA221 ? FieldAttribute.表示 : FieldAttribute.入力);//10 専従者給与（源泉所得分含む）

                //５　雑所得の金額の計算など

                Attrib = D["KOA025_T_5_0_1"].I == 0 ? FieldAttribute.入力 : FieldAttribute.計算;
                // A T_5_0_1 of 0 opens the first group (rows 1–4) for input and makes rows 5–6
                // calculated. Any other value swaps the two groups.
                D["KOA025_T_5_1_1"].A = Attrib;
                D["KOA025_T_5_1_2"].A = Attrib;
                D["KOA025_T_5_2_1"].A = Attrib;
                D["KOA025_T_5_2_2"].A = Attrib;
                D["KOA025_T_5_3_1"].A = Attrib;
                D["KOA025_T_5_4_1"].A = Attrib;
                Attrib = D["KOA025_T_5_0_1"].I == 0 ? FieldAttribute.計算 : FieldAttribute.入力;
                D["KOA025_T_5_5_1"].A = Attrib;
                D["KOA025_T_5_6_1"].A = Attrib;
                D["KOA025_T_5_6_2"].A = Attrib;
                // T_5_3_2 opens only in mode 0 when T_5_3_1 holds exactly その他. The test reads
                // T_5_3_1 as stored, before the fill pass may clear it.
                D["KOA025_T_5_3_2"].A = D["KOA025_T_5_0_1"].I == 0 && D["KOA025_T_5_3_1"].S == "その他" ? FieldAttribute.入力 : FieldAttribute.計算;

                //６　所得金額と所得控除

                D["KOA025_T_6_1_4"].A = AoSiroKubun == Table_KKIHON.AoSiro.青色 ? FieldAttribute.入力 : FieldAttribute.計算;
                // Mirrors KOA025_T_4_2_10 for the family-employee total, but is locked by the
                // settlement forms instead.
                CalcCommon.SetAtrEx(D["KOA025_T_6_2_3"], AoSiroKubun == Table_KKIHON.AoSiro.白色 ? FieldAttribute.計算 : IsKOA211 || IsKOA221 || IsKOA241 ? FieldAttribute.表示 : FieldAttribute.入力); //３　事業専従者の合計額
                CalcCommon.SetAtrEx(D["KOA025_T_6_2_5"], IsKOB060 ? FieldAttribute.表示 : FieldAttribute.入力);                             //５　雑損控除
                CalcCommon.SetAtrEx(D["KOA025_T_6_1_6"], IsKOB200 ? FieldAttribute.表示 : FieldAttribute.入力);                             //６　社会保険料控除

                //---------------------------------------
                // 入力制御
                //---------------------------------------

                //１　所得の内訳

                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_1_1")) D["KOA025_T_1_1_1"].SS = "";
                // Rows 1–5 of section 1 are cleared first, text to empty and amounts to zero, so
                // rows not reached by the fills below do not keep older values. Each clear is
                // skipped where DataFieldInputCheck fails.
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_1_2")) D["KOA025_T_1_1_2"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_1_3")) D["KOA025_T_1_1_3"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_1_4")) D["KOA025_T_1_1_4"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_1_5")) D["KOA025_T_1_1_5"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_2_1")) D["KOA025_T_1_2_1"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_2_2")) D["KOA025_T_1_2_2"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_2_3")) D["KOA025_T_1_2_3"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_2_4")) D["KOA025_T_1_2_4"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_2_5")) D["KOA025_T_1_2_5"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_3_1")) D["KOA025_T_1_3_1"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_3_2")) D["KOA025_T_1_3_2"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_3_3")) D["KOA025_T_1_3_3"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_3_4")) D["KOA025_T_1_3_4"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_3_5")) D["KOA025_T_1_3_5"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_4_1")) D["KOA025_T_1_4_1"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_4_2")) D["KOA025_T_1_4_2"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_4_3")) D["KOA025_T_1_4_3"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_4_4")) D["KOA025_T_1_4_4"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_4_5")) D["KOA025_T_1_4_5"].C = 0;

                // Count is the last row written. Each fill packs matching source rows into
                // consecutive rows starting at 1 and skips sources that do not match.
                int Count = 0;

                if (IsDefaultSannpFull)
                {
                    // In fallback mode every breakdown row is blanked, except row 1, which gets
                    // the reference text in column 2.
                    for (int i = 1; i <= Table_KOA025.KOA025_2HYO_ROWCOUNT; i++)
                    {
                        if (Utility.DataFieldInputCheck(D, "KOA025_T_1_1_" + Convert.ToString(i))) D["KOA025_T_1_1_" + Convert.ToString(i)].SS = "";
                        if (Utility.DataFieldInputCheck(D, "KOA025_T_1_2_" + Convert.ToString(i))) D["KOA025_T_1_2_" + Convert.ToString(i)].SS = i == 1 ? "所得の内訳書参照" : "";
                        if (Utility.DataFieldInputCheck(D, "KOA025_T_1_3_" + Convert.ToString(i))) D["KOA025_T_1_3_" + Convert.ToString(i)].C = 0;
                        // Row 1 column 4 takes KOB060_T_1_1_3 and later rows get 0. When every
                        // check passes, the column 4 total in T_6_1_13 equals that one amount.
                        if (Utility.DataFieldInputCheck(D, "KOA025_T_1_4_" + Convert.ToString(i))) D["KOA025_T_1_4_" + Convert.ToString(i)].C = i == 1 ? D["KOB060_T_1_1_3"].C : 0;
                    }
                }
                else
                {
                    // 反映内容「しない」の時は、KODE03の内容を反映する。
                    if (D["KOA025_T_1_0_1"].C == 0)
                    {
                        Count = 0;
                        // Index 0 of SHOTOKU_KIND is never read. KODE03 row i is copied only when
                        // its column 2 value is 1, taking the label from the table and column 13
                        // text plus column 10 and 11 amounts from KODE03. Example: values of 1 on
                        // rows 2 and 5 fill rows 1 and 2 here.
                        for (int i = 1; i < Table_KODE03.SHOTOKU_KIND.Length; i++)
                        {
                            if (D["KODE03_T_1_2_" + Convert.ToString(i)].I == 1)
                            {
                                Count++;
                                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_1_" + Convert.ToString(Count))) D["KOA025_T_1_1_" + Convert.ToString(Count)].SS = Table_KODE03.SHOTOKU_KIND[i];
                                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_2_" + Convert.ToString(Count))) D["KOA025_T_1_2_" + Convert.ToString(Count)].SS = D["KODE03_T_1_13_" + Convert.ToString(i)].S;
                                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_3_" + Convert.ToString(Count))) D["KOA025_T_1_3_" + Convert.ToString(Count)].C = D["KODE03_T_1_10_" + Convert.ToString(i)].C;
                                if (Utility.DataFieldInputCheck(D, "KOA025_T_1_4_" + Convert.ToString(Count))) D["KOA025_T_1_4_" + Convert.ToString(Count)].C = D["KODE03_T_1_11_" + Convert.ToString(i)].C;
                            }
                        }
                    }
                    // 反映内容「算入所得欄に表示」の時は、ＫＯＢ０６０の内容を反映する。
                    else
                    {
                        Count = 0;
                        // DataTable.Select keeps rows with a C1 other than empty, 小計 or the two 総合
                        // labels, and with C7 plus C9 above zero, ordered by VIEWIDX. A DBNull in
                        // C2, C3 or C4 would make the string casts below throw, and the catch
                        // wraps that error.
                        DataRow[] Drs = D.T.Tables["KOB0601"].Select("C1 <> '' AND C1 <> '小計' AND C1 <> '総合(短期)' AND C1 <> '総合(長期)' AND (C7+C9) > 0", "VIEWIDX");
                        Row r = new Row();
                        Cell c = new Cell();
                        // These Cell limits of two lines and 28 are passed with the joined
                        // C2+C3+C4 text to Row.MultiInputCheckStr, whose result becomes column 2.
                        c.MultiLine = true;
                        c.MaxLine = 2;
                        c.MaxInt = 28;

                        foreach (DataRow Dr in Drs)
                        {
                            Count++;
                            if (Utility.DataFieldInputCheck(D, "KOA025_T_1_1_" + Convert.ToString(Count))) D["KOA025_T_1_1_" + Convert.ToString(Count)].SS = (string)Dr["C1"];
                            if (Utility.DataFieldInputCheck(D, "KOA025_T_1_2_" + Convert.ToString(Count))) D["KOA025_T_1_2_" + Convert.ToString(Count)].SS = r.MultiInputCheckStr(c, (string)Dr["C2"] + (string)Dr["C3"] + (string)Dr["C4"]);
                            if (Utility.DataFieldInputCheck(D, "KOA025_T_1_3_" + Convert.ToString(Count))) D["KOA025_T_1_3_" + Convert.ToString(Count)].C = (decimal)Dr["C7"];
                            if (Utility.DataFieldInputCheck(D, "KOA025_T_1_4_" + Convert.ToString(Count))) D["KOA025_T_1_4_" + Convert.ToString(Count)].C = (decimal)Dr["C9"];
                        }
                    }
                }

                //３　事業専従者に関する事項

                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_1_1")) D["KOA025_T_3_1_1"].SS = "";
                // Section 3 rows 1–6 are cleared the same way before KODE06 rows are packed in.
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_1_2")) D["KOA025_T_3_1_2"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_1_3")) D["KOA025_T_3_1_3"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_1_4")) D["KOA025_T_3_1_4"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_1_5")) D["KOA025_T_3_1_5"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_1_6")) D["KOA025_T_3_1_6"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_6_1")) D["KOA025_T_3_6_1"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_6_2")) D["KOA025_T_3_6_2"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_6_3")) D["KOA025_T_3_6_3"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_6_4")) D["KOA025_T_3_6_4"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_6_5")) D["KOA025_T_3_6_5"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_6_6")) D["KOA025_T_3_6_6"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_7_1")) D["KOA025_T_3_7_1"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_7_2")) D["KOA025_T_3_7_2"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_7_3")) D["KOA025_T_3_7_3"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_7_4")) D["KOA025_T_3_7_4"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_7_5")) D["KOA025_T_3_7_5"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_7_6")) D["KOA025_T_3_7_6"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_9_1")) D["KOA025_T_3_9_1"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_9_2")) D["KOA025_T_3_9_2"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_9_3")) D["KOA025_T_3_9_3"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_9_4")) D["KOA025_T_3_9_4"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_9_5")) D["KOA025_T_3_9_5"].C = 0;
                if (Utility.DataFieldInputCheck(D, "KOA025_T_3_9_6")) D["KOA025_T_3_9_6"].C = 0;
                Count = 0;
                for (int i = 1; i <= Table_KODE06.ROWCOUNT; i++)
                {
                    // Each KODE06 row with a column 5 above zero fills the next row. Its columns
                    // 1, 2, 3 and 4 go to columns 1, 6, 7 and 9 here.
                    if (D["KODE06_T_1_5_" + Convert.ToString(i)].C > 0)
                    {
                        Count++;
                        if (Utility.DataFieldInputCheck(D, "KOA025_T_3_1_" + Convert.ToString(Count))) D["KOA025_T_3_1_" + Convert.ToString(Count)].SS = D["KODE06_T_1_1_" + Convert.ToString(i)].S;
                        if (Utility.DataFieldInputCheck(D, "KOA025_T_3_6_" + Convert.ToString(Count))) D["KOA025_T_3_6_" + Convert.ToString(Count)].SS = D["KODE06_T_1_2_" + Convert.ToString(i)].S;
                        if (Utility.DataFieldInputCheck(D, "KOA025_T_3_7_" + Convert.ToString(Count))) D["KOA025_T_3_7_" + Convert.ToString(Count)].C = D["KODE06_T_1_3_" + Convert.ToString(i)].C;
                        if (Utility.DataFieldInputCheck(D, "KOA025_T_3_9_" + Convert.ToString(Count))) D["KOA025_T_3_9_" + Convert.ToString(Count)].C = D["KODE06_T_1_4_" + Convert.ToString(i)].C;
                    }
                }
                for (int i = 1; i <= Table_KOA025.KOA025_JIGYOSENJU_ROWCOUNT; i++)
                {
                    if (Utility.DataFieldInputCheck(D, "KOA025_T_3_8_" + Convert.ToString(i))) D["KOA025_T_3_8_" + Convert.ToString(i)].SS = "";
                    // Column 10 is rebuilt without the input check from columns 7 and 8. A column
                    // 7 of 12 with an empty column 8 gives "12月", and a column 7 of 0 gives column
                    // 8's text alone.
                    D["KOA025_T_3_10_" + Convert.ToString(i)].S = (D["KOA025_T_3_7_" + Convert.ToString(i)].I > 0 ? D["KOA025_T_3_7_" + Convert.ToString(i)].S + "月" : "") + D["KOA025_T_3_8_" + Convert.ToString(i)].S;
                }

                //４　雑所得（公的年金等以外）の必要経費の計算

                //　所得金額欄
                if (Utility.DataFieldInputCheck(D, "KOA025_T_4_1_3")) D["KOA025_T_4_1_3"].SS = "";
                // T_4_2_3 is zeroed without the input check, unlike T_4_1_3 above.
                D["KOA025_T_4_2_3"].C = 0;

                //　非課税所得の入力セット
                if (Utility.DataFieldInputCheck(D, "KOA025_T_4_2_41")) D["KOA025_T_4_2_41"].C = D["KOA021_T_2_6_5"].C;                                           // 公的年金等以外の雑所得の金額 :KOA021/2⑥⑤
                // The total is zero whenever T_4_2_42 is zero, even if T_4_2_41 is not. For
                // example, 300,000 and 0 give 0, while 300,000 and 50,000 give 350,000.
                D["KOA025_T_4_2_4"].C = D["KOA025_T_4_2_42"].C == 0 ? 0 : D["KOA025_T_4_2_41"].C + D["KOA025_T_4_2_42"].C;                           // ４　非課税所得の計
                if (Utility.DataFieldInputCheck(D, "KOA025_T_4_2_6")) D["KOA025_T_4_2_6"].C = D["KOA090_T_1_3_4"].C;                                           // ６　源泉・給与所得以外
                if (Utility.DataFieldInputCheck(D, "KOA025_T_4_2_7")) D["KOA025_T_4_2_7"].C = D["KOC113_T_1_7_11"].C;                                          // ７　給与所得
                // Filled only when KOA021_T_2_7_16 is positive. A 青色 return reads KOA221 and any
                // other kind reads KOA131.
                if (Utility.DataFieldInputCheck(D, "KOA025_T_4_2_9")) D["KOA025_T_4_2_9"].C = D["KOA021_T_2_7_16"].C > 0 ? AoSiroKubun == Table_KKIHON.AoSiro.青色 ? D["KOA221_T_2_4_12"].C : D["KOA131_T_6_2_20"].C : 0;//　９　減価償却費
                if (Utility.DataFieldInputCheck(D, "KOA025_T_4_2_10")) D["KOA025_T_4_2_10"].C = AoSiroKubun == Table_KKIHON.AoSiro.青色 ? D["KOA221_T_2_4_11"].C : 0;  //　10 専従者給与（源泉所得分含む）

                //　給与所得以外
                for (int i = 0; i < 6; i++)
                {
                    // Rows 17–22 of section 4 are wiped without the input check on every run, so
                    // an entry disappears once KODE09 no longer marks it.
                    D["KOA025_T_4_1_" + Convert.ToString(17 + i)].SS = "";
                    D["KOA025_T_4_2_" + Convert.ToString(17 + i)].I = 0;
                    D["KOA025_T_4_3_" + Convert.ToString(17 + i)].I = 0;
                    D["KOA025_T_4_4_" + Convert.ToString(17 + i)].I = 0;
                    D["KOA025_T_4_5_" + Convert.ToString(17 + i)].I = 0;
                    D["KOA025_T_4_6_" + Convert.ToString(17 + i)].SS = "";
                }
                int Idx = -1;
                // A KODE09 row whose column 8 is 1 to 5 is copied to row 16 plus that value, so 1
                // goes to row 17 and 5 to row 21. The copy takes column 1 and 2 texts and the
                // column 4–6 values. When two rows share a value, the later row is the one kept. A
                // value of 6 only records the row index, so the last such row wins.
                for (int i = 1; i < 11; i++)
                {
                    if (D["KODE09_T_5_8_" + Convert.ToString(i)].I == 1)
                    {
                        D["KOA025_T_4_1_17"].SS = D["KODE09_T_5_1_" + Convert.ToString(i)].S;
                        D["KOA025_T_4_3_17"].I = D["KODE09_T_5_4_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_4_17"].I = D["KODE09_T_5_5_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_5_17"].I = D["KODE09_T_5_6_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_6_17"].SS = D["KODE09_T_5_2_" + Convert.ToString(i)].S;
                    }
                    else if (D["KODE09_T_5_8_" + Convert.ToString(i)].I == 2)
                    {
                        D["KOA025_T_4_1_18"].SS = D["KODE09_T_5_1_" + Convert.ToString(i)].S;
                        D["KOA025_T_4_3_18"].I = D["KODE09_T_5_4_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_4_18"].I = D["KODE09_T_5_5_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_5_18"].I = D["KODE09_T_5_6_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_6_18"].SS = D["KODE09_T_5_2_" + Convert.ToString(i)].S;
                    }
                    else if (D["KODE09_T_5_8_" + Convert.ToString(i)].I == 3)
                    {
                        D["KOA025_T_4_1_19"].SS = D["KODE09_T_5_1_" + Convert.ToString(i)].S;
                        D["KOA025_T_4_3_19"].I = D["KODE09_T_5_4_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_4_19"].I = D["KODE09_T_5_5_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_5_19"].I = D["KODE09_T_5_6_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_6_19"].SS = D["KODE09_T_5_2_" + Convert.ToString(i)].S;
                    }
                    else if (D["KODE09_T_5_8_" + Convert.ToString(i)].I == 4)
                    {
                        D["KOA025_T_4_1_20"].SS = D["KODE09_T_5_1_" + Convert.ToString(i)].S;
                        D["KOA025_T_4_3_20"].I = D["KODE09_T_5_4_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_4_20"].I = D["KODE09_T_5_5_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_5_20"].I = D["KODE09_T_5_6_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_6_20"].SS = D["KODE09_T_5_2_" + Convert.ToString(i)].S;
                    }
                    else if (D["KODE09_T_5_8_" + Convert.ToString(i)].I == 5)
                    {
                        D["KOA025_T_4_1_21"].SS = D["KODE09_T_5_1_" + Convert.ToString(i)].S;
                        D["KOA025_T_4_3_21"].I = D["KODE09_T_5_4_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_4_21"].I = D["KODE09_T_5_5_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_5_21"].I = D["KODE09_T_5_6_" + Convert.ToString(i)].I;
                        D["KOA025_T_4_6_21"].SS = D["KODE09_T_5_2_" + Convert.ToString(i)].S;
                    }
                    else if (D["KODE09_T_5_8_" + Convert.ToString(i)].I == 6)
                    {
                        Idx = i;
                    }
                }
                if (D["KODE09_T_5_7_11"].I <= 6)
                {
                    if (Idx != -1)
                    {
                        D["KOA025_T_4_1_22"].SS = D["KODE09_T_5_1_" + Convert.ToString(Idx)].S;
                        D["KOA025_T_4_3_22"].I = D["KODE09_T_5_4_" + Convert.ToString(Idx)].I;
                        D["KOA025_T_4_4_22"].I = D["KODE09_T_5_5_" + Convert.ToString(Idx)].I;
                        D["KOA025_T_4_5_22"].I = D["KODE09_T_5_6_" + Convert.ToString(Idx)].I;
                        D["KOA025_T_4_6_22"].SS = D["KODE09_T_5_2_" + Convert.ToString(Idx)].S;
                    }
                    else
                    {
                        D["KOA025_T_4_1_22"].SS = "";
                        D["KOA025_T_4_3_22"].I = 0;
                        D["KOA025_T_4_4_22"].I = 0;
                        D["KOA025_T_4_5_22"].I = 0;
                        D["KOA025_T_4_6_22"].SS = "";
                    }
                }
                else
                {
                    D["KOA025_T_4_1_22"].SS = "その他" + Convert.ToString(D["KODE09_T_5_7_11"].I - 5) + "人計" + D["KODE09_T_5_7_11"].S + "人";
                    D["KOA025_T_4_3_22"].I = 0;
                    D["KOA025_T_4_4_22"].I = 0;
                    D["KOA025_T_4_5_22"].I = 0;
                    D["KOA025_T_4_6_22"].SS = "";
                }
                for (int i = 0; i < 6; i++)
                {
                    // Column 2 is derived last from column 3: any positive value sets 4, otherwise
                    // 0. The KODE09 copy never writes column 2.
                    D["KOA025_T_4_2_" + Convert.ToString(17 + i)].I = D["KOA025_T_4_3_" + Convert.ToString(17 + i)].I > 0 ? 4 : 0;
                }

                //５雑所得の金額の計算など
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_1_1")) D["KOA025_T_5_1_1"].SS = "";
                // Section 5 fields are only cleared here. Nothing in this method fills them from
                // other forms.
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_1_2")) D["KOA025_T_5_1_2"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_2_1")) D["KOA025_T_5_2_1"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_2_2")) D["KOA025_T_5_2_2"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_3_1")) D["KOA025_T_5_3_1"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_3_2")) D["KOA025_T_5_3_2"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_4_1")) D["KOA025_T_5_4_1"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_5_1")) D["KOA025_T_5_5_1"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_6_1")) D["KOA025_T_5_6_1"].SS = "";
                if (Utility.DataFieldInputCheck(D, "KOA025_T_5_6_2")) D["KOA025_T_5_6_2"].SS = "";

                //６　所得金額と所得控除
                D["KOA025_T_6_1_1"].C = SinkokuKind == Table_KKIHON.SinkokuKind.一般B ? Utility.RoundDown(Utility.NegativeToZero(D["KOA021_T_2_7_14"].C - D["KOA024_T_10_1_16"].C), 3) : 0;

                // Only 一般B gives T_6_1_1 a value. For T_6_1_2, 一般A gives 0. 一般B prefers a nonzero
                // KOB010_T_3_1_14 when KOB010 is selected, and otherwise passes T_6_1_1 to
                // CalcCommon.CalcZeigakuHyo. 分離 and the two 損失 kinds copy a KOA026 or KOA028
                // total. A kind not listed keeps 0.
                decimal sum = 0;
                switch (SinkokuKind)
                {
                    case Table_KKIHON.SinkokuKind.一般A:
                        sum = 0;
                        break;

                    case Table_KKIHON.SinkokuKind.一般B:
                        sum = IsKOB010 && D["KOB010_T_3_1_14"].C != 0 ? D["KOB010_T_3_1_14"].C : Utility.NegativeToZero(CalcCommon.CalcZeigakuHyo(D["KOA025_T_6_1_1"].C));
                        break;

                    case Table_KKIHON.SinkokuKind.分離:
                        sum = D["KOA026_T_8_1_18"].C;
                        break;

                    case Table_KKIHON.SinkokuKind.損失:
                    case Table_KKIHON.SinkokuKind.損失震災:
                        sum = D["KOA028_T_5_2_9"].C;
                        break;
                }
                D["KOA025_T_6_1_2"].C = sum;

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_1_3"))
                {
                    // x is the base for the return kind. A kind not listed in the switch leaves x
                    // at 0.
                    decimal x = 0;
                    switch (SinkokuKind)
                    {
                        case Table_KKIHON.SinkokuKind.一般A:
                            x = D["KOA013_T_1_1_1"].C;
                            break;

                        case Table_KKIHON.SinkokuKind.一般B:
                            x = D["KOA025_T_6_1_1"].C;
                            break;

                        case Table_KKIHON.SinkokuKind.分離:
                            x = D["KOA026_T_8_1_4"].C +
                                D["KOA026_T_8_1_5"].C +
                                D["KOA026_T_8_1_6"].C +
                                D["KOA026_T_8_1_7"].C +
                                D["KOA026_T_8_1_8"].C +
                                D["KOA026_T_8_1_19"].C;
                            break;

                        case Table_KKIHON.SinkokuKind.損失:
                        case Table_KKIHON.SinkokuKind.損失震災:
                            x = D["KOA028_T_5_1_1"].C +
                                D["KOA028_T_5_1_2"].C +
                                D["KOA028_T_5_1_3"].C +
                                D["KOA028_T_5_1_4"].C +
                                D["KOA028_T_5_1_5"].C +
                                D["KOA028_T_5_1_6"].C +
                                D["KOA028_T_5_1_7"].C +
                                D["KOA028_T_5_1_8"].C +
                                D["KOA028_T_5_1_10"].C;
                            break;
                    }

                    // y is the smaller of x minus 10,000,000 and KOA021_T_2_6_5, and z is the rest
                    // of KOA021_T_2_6_5. Example: with x at 12,000,000 and KOA021_T_2_6_5 at
                    // 3,000,000, y is 2,000,000 and z is 1,000,000. The 5% and 10% rates then give
                    // 100,000 + 100,000 = 200,000.
                    decimal y = Utility.NegativeToZero(Math.Min(x - 10000000, D["KOA021_T_2_6_5"].C));
                    decimal z = Utility.NegativeToZero(D["KOA021_T_2_6_5"].C - y);
                    // A selected KOB100 replaces the rate calculation with its own figure.
                    D["KOA025_T_6_1_3"].C = IsKOB100
                                          ? D["KOB100_T_2_4_1"].C
                                          : Utility.RoundUp(y * 0.05M, 0) + Utility.RoundUp(z * 0.1M, 0);
                }

                // T_6_1_4 is set to 0 on every run without the input check.
                D["KOA025_T_6_1_4"].C = 0;

                // T_6_1_6 is the sum of three forms' fields. It is written without the input check
                // and without testing whether those forms are selected.
                D["KOA025_T_6_1_6"].C = D["KOB200_T_3_1_7"].C +
                                        D["KOB920_T_3_1_8"].C +
                                        D["KOB930_T_3_1_7"].C;

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_1_5"))
                {
                    // With KOB131 selected, 7_5_1 is used unless it is zero, in which case 7_3_1
                    // is used. Without KOB131 the line is 0.
                    D["KOA025_T_6_1_5"].C = IsKOB131
                                            ? D["KOB131_T_7_5_1"].C == 0
                                                ? D["KOB131_T_7_3_1"].C
                                                : D["KOB131_T_7_5_1"].C
                                            : 0;
                }

                D["KOA025_T_6_1_20"].C = D["KOA025_T_6_1_7"].C + D["KOA025_T_6_1_18"].C + D["KOA025_T_6_1_19"].C;

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_1_21"))
                {
                    if (D["KOA025_T_6_1_20"].C == 0)
                    {
                        D["KOA025_T_6_1_21"].I = 0;
                    }
                    else if (D["KOA025_T_6_1_20"].C == D["KOA025_T_6_1_7"].C)
                    {
                        D["KOA025_T_6_1_21"].I = 1;
                    }
                    else if (D["KOA025_T_6_1_20"].C == D["KOA025_T_6_1_18"].C)
                    {
                        D["KOA025_T_6_1_21"].I = 2;
                    }
                    else if (D["KOA025_T_6_1_20"].C == D["KOA025_T_6_1_19"].C)
                    {
                        D["KOA025_T_6_1_21"].I = 3;
                    }
                    else
                    {
                        D["KOA025_T_6_1_21"].I = 4;
                    }
                }

                D["KOA025_T_6_1_9"].C = Utility.NegativeToZero(
                                          D["KOA025_T_6_1_2"].C -
                                          D["KOA025_T_6_1_3"].C -
                                          D["KOA025_T_6_1_4"].C -
                                          D["KOA025_T_6_1_5"].C -
                                          D["KOA025_T_6_1_6"].C -
                                          D["KOA025_T_6_1_20"].C);
                D["KOA025_T_6_1_12"].C = Utility.NegativeToZero(D["KOA025_T_6_1_9"].C - D["KOA025_T_6_1_10"].C);
                D["KOA025_T_6_1_22"].C = Utility.RoundDown(D["KOA025_T_6_1_12"].C * 0.021M, 0);
                D["KOA025_T_6_1_23"].C = D["KOA025_T_6_1_12"].C + D["KOA025_T_6_1_22"].C;

                sum = 0;
                for (int i = 1; i <= Table_KOA025.KOA025_2HYO_ROWCOUNT; i++)
                {
                    sum += D["KOA025_T_1_4_" + Convert.ToString(i)].C;
                }
                D["KOA025_T_6_1_13"].C = sum;

                decimal a = D["KOA025_T_6_1_23"].C - D["KOA025_T_6_1_11"].C - D["KOA025_T_6_1_13"].C;
                D["KOA025_T_6_1_14"].C = a > 0 ? Utility.RoundDown(a, 2) : a;
                D["KOA025_T_6_1_16"].C = Utility.NegativeToZero(D["KOA025_T_6_1_14"].C - D["KOA025_T_6_1_15"].C);
                D["KOA025_T_6_1_17"].C = Utility.NegativeToZero(D["KOA025_T_6_1_15"].C - D["KOA025_T_6_1_14"].C);

                //６　所得控除
                D["KOA025_T_6_2_1"].C = D["KKIHON_T_2_10_2"].C;

                sum = 0;
                for (int i = 1; i <= Table_KOA025.KOA025_JIGYOSENJU_ROWCOUNT; i++)
                {
                    sum += D["KOA025_T_3_9_" + Convert.ToString(i)].C;
                }
                // Column 9 of every section 3 row is totalled into T_6_2_2.
                D["KOA025_T_6_2_2"].C = sum;

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_2_3"))
                {
                    // On a 青色 return this adds one field from each selected form: T_2_5_11 for
                    // KOA211, T_2_4_11 for KOA221 and T_2_5_12 for KOA241.
                    D["KOA025_T_6_2_3"].C = AoSiroKubun == Table_KKIHON.AoSiro.青色
                                            ? (IsKOA211 ? D["KOA211_T_2_5_11"].C : 0) + (IsKOA221 ? D["KOA221_T_2_4_11"].C : 0) + (IsKOA241 ? D["KOA241_T_2_5_12"].C : 0)
                                            : 0;
                }

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_2_4"))
                {
                    // In fallback mode the section 1 rows are blanked, so the sum reads KODE03
                    // column 11 rows 7, 8, 11, 12 and 13 directly. Otherwise it adds column 4 of
                    // rows whose kind text exactly equals one of the five labels, and a label
                    // differing in any character is not counted.
                    if (IsDefaultSannpFull)
                    {
                        D["KOA025_T_6_2_4"].C = D["KODE03_T_1_11_7"].C +
                                                D["KODE03_T_1_11_8"].C +
                                                D["KODE03_T_1_11_11"].C +
                                                D["KODE03_T_1_11_12"].C +
                                                D["KODE03_T_1_11_13"].C;
                    }
                    else
                    {
                        decimal sum_ = 0;
                        for (int ii = 1; ii <= Table_KOA025.KOA025_2HYO_ROWCOUNT; ii++)
                        {
                            string kind = D["KOA025_T_1_1_" + Convert.ToString(ii)].S;
                            if (kind == "雑(年金等)" || kind == "雑(その他)" || kind == "一時" || kind == "退職" || kind == "株式等譲渡")
                                sum_ += D["KOA025_T_1_4_" + Convert.ToString(ii)].C;
                        }
                        D["KOA025_T_6_2_4"].C = sum_;
                    }
                }

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_2_5"))
                {
                    // The return's kind picks the trigger for the casualty-loss deduction. With 一般A
                    // the test is KOA013 1⑭ being positive; otherwise it is a negative T_6_1_14.
                    if (D["KKIHON_T_1_22_1"].I == (int)Table_KKIHON.SinkokuKind.一般A)
                    {
                        D["KOA025_T_6_2_5"].C = D["KOA013_T_1_1_14"].C > 0 ? D["KOB060_T_1_1_2"].C : 0;
                    }
                    else
                    {
                        // T_6_1_14 was computed above. Moving this block earlier would make it
                        // test the previous run's value.
                        D["KOA025_T_6_2_5"].C = D["KOA025_T_6_1_14"].C < 0 ? D["KOB060_T_1_1_2"].C : 0;
                    }
                }

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_2_6"))
                {
                    // The value is the negated amount, so for 一般B a KOA021_T_2_7_13 of 50,000
                    // gives -50,000. A kind not listed leaves T_6_2_6 unchanged.
                    switch (SinkokuKind)
                    {
                        case Table_KKIHON.SinkokuKind.一般B:
                            D["KOA025_T_6_2_6"].C = -D["KOA021_T_2_7_13"].C;
                            break;

                        case Table_KKIHON.SinkokuKind.分離:
                            D["KOA025_T_6_2_6"].C = -(D["KOA021_T_2_7_13"].C +
                                                        D["KOA026_T_1_4_1"].C +
                                                        D["KOA026_T_1_4_2"].C +
                                                        D["KOA026_T_1_4_3"].C +
                                                        D["KOA026_T_1_4_4"].C +
                                                        D["KOA026_T_1_4_5"].C +
                                                        D["KOA026_T_1_4_6"].C +
                                                        D["KOA026_T_3_5_1"].C +
                                                        D["KOA026_T_3_5_2"].C);
                            break;

                        case Table_KKIHON.SinkokuKind.一般A:
                        case Table_KKIHON.SinkokuKind.損失:
                        case Table_KKIHON.SinkokuKind.損失震災:
                            D["KOA025_T_6_2_6"].C = 0;
                            break;
                    }
                }

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_2_7"))
                {
                    D["KOA025_T_6_2_7"].C = IsKOB010 ? D["KOB010_T_3_1_5"].C : 0;
                }

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_2_8"))
                {
                    D["KOA025_T_6_2_8"].C = IsKOB010 ? D["KOB010_T_4_1_1"].C + D["KOB010_T_4_1_2"].C + D["KOB010_T_4_1_3"].C : 0;
                }

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_2_9"))
                {
                    // Tests run in order and the first match wins. A positive 4_1_1 with 1_5_3
                    // zero gives 3, a positive 4_1_2 with 1_5_4 zero gives 2, and a positive 4_1_3
                    // gives 1. Example: a positive 4_1_1 with a nonzero 1_5_3 falls through to the
                    // 4_1_2 test.
                    if (IsKOB010)
                    {
                        if (D["KOB010_T_4_1_1"].C > 0 && D["KOB010_T_1_5_3"].C == 0)
                            D["KOA025_T_6_2_9"].C = 3;
                        else if (D["KOB010_T_4_1_2"].C > 0 && D["KOB010_T_1_5_4"].C == 0)
                            D["KOA025_T_6_2_9"].C = 2;
                        else if (D["KOB010_T_4_1_3"].C > 0)
                            D["KOA025_T_6_2_9"].C = 1;
                        else
                            D["KOA025_T_6_2_9"].C = 0;
                    }
                    else
                    {
                        D["KOA025_T_6_2_9"].C = 0;
                    }
                }

                D["KOA025_T_6_3_1"].C = D["KOA025_T_6_3_2"].C > 0
                                        ? D["KOA025_T_6_1_16"].C - D["KOA025_T_6_3_2"].C
                                        : 0;

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_3_3"))
                {
                    // The two 会社 lines subtract KOA029 section 3 fields. Any other ShinkokuKubun
                    // sets both to 0.
                    D["KOA025_T_6_3_3"].C = ShinkokuKubun == ShinkokuKubunCD.会社
                                            ? D["KOA025_T_6_1_14"].C - D["KOA029_T_3_3_17"].C
                                            : 0;
                }

                if (Utility.DataFieldInputCheck(D, "KOA025_T_6_3_4"))
                {
                    D["KOA025_T_6_3_4"].C = ShinkokuKubun == ShinkokuKubunCD.会社
                                            ? Utility.RoundDown(D["KOA025_T_6_1_16"].C -
                                                         D["KOA025_T_6_1_17"].C -
                                                         D["KOA029_T_3_3_19"].C +
                                                         D["KOA029_T_3_3_20"].C, 2)
                                            : 0;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the method, including a cast error from a KOB0601 row, surfaces
                // as this LambdaException with the original error as its inner exception.
                throw new LambdaException("KOA025 Calc Error", ex);
            }
        }

        #endregion 公開メソッド
    }
}
