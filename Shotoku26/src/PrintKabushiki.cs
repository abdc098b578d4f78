/*
 * Builds the print jobs for the share-transfer income statement and its loss-carryforward
 * attachment. Each PrintClass constructor reads the id it is given, queues the matching DrawClass
 * pages in drawClasses and sets the document name. Each DrawClass hooks its own handlers into the
 * base's zero-check, print-condition and data-processing events. Those handlers decide, per output
 * field, whether it prints, what text it shows and where it sits, reading values from the shared
 * DataManager. The multi-row pages load the KOC1141 or KOA0901 table, sorted by VIEWIDX, into
 * DataRows and derive MaxPageNo from row counts. Their continuation pages shift field names or
 * record numbers by the rows already printed.
 */
using System;
using System.Drawing;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 株式等に係る譲渡所得金額の計算明細書、総合計算へのデータ引き渡し
    /// </summary>
    class PrintKabushiki : Hand.Fendevio.Lambda.Print.PrintClass
    {
        /// <summary>
        /// Both ids in a group build the same two pages: the first group passes the ids KOC081 and
        /// KOC082, the second KOC111 and KOC112. The draw classes later test these ids to vary sums
        /// and rows per page. An id matching no case adds no pages and leaves DocumentName unset.
        /// </summary>
        public PrintKabushiki(string id_, Hand.Fendevio.Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            switch (id_)
            {
                case ("KOC080"):
                case ("KOC081"):
                case ("KOC082"):
                    {
                        this.DocumentName = "株式等に係る譲渡所得金額の計算明細書";
                        drawClasses.Add(new DrawKOC111("KOC081", "ShotokuPrn26.dll", dm_));
                        drawClasses.Add(new DrawKOC112("KOC082","ShotokuPrn26.dll",dm_));
                        break;
                    }
                case ("KOC110"):
                case ("KOC111"):
                case ("KOC112"):
                    {
                        this.DocumentName = "株式等に係る譲渡所得金額の計算明細書（特権あり）";
                        drawClasses.Add(new DrawKOC111("KOC111", "ShotokuPrn26.dll", dm_));
                        drawClasses.Add(new DrawKOC112("KOC112", "ShotokuPrn26.dll", dm_));
                        break;
                    }
            }
        }
        #region 株式の印刷クラス
        /// <summary>
        /// Draws the main statement page, deciding zero and print handling for the row 2 and row 5
        /// amount fields and the tax accountant fields.
        /// </summary>
        public class DrawKOC111 : Lambda.Print.DrawClass
        {
			public DrawKOC111(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, printdll_, dm_)
			{
				// The handlers are attached in the constructor, so every page drawn by this
				// instance runs them. The two onProcessData handlers run in subscription order,
				// ZeirishiName before ApplyInjiSetting.
				onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(Zero);
				onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
				onProcessData += new Hand.Fendevio.Lambda.Print.DrawClass.ProcessData(ZeirishiName);
				onProcessData += new Hand.Fendevio.Lambda.Print.DrawClass.ProcessData(ApplyInjiSetting);
			}

            //ゼロ設定はデータがゼロ時のみ行われる。
            private bool Zero(FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                // Every field not listed below returns false.
                bool ret = false;

                switch (fieldname_.ToString())
                {
                    //KOC111_T_2_2_10(収入金額又は総数) KOC111_T_2_2_11(取得費又は単価) KOC111_T_2_2_12 (譲渡に要した費用又は手数料)
                    //KOC111_T_2_2_13 KOC111_T_2_2_14 KOC111_T_2_2_15
                    //KOC111_T_2_5_10 KOC111_T_2_5_11 KOC111_T_2_5_12
                    //KOC111_T_2_5_13 KOC111_T_2_5_14 KOC111_T_2_5_15
                    case ("KOC111_T_2_2_11"):
                        // True when column 10 differs from column 11 of the same row; equal values
                        // give false.
                        ret = (dm_["KOC111_T_2_2_10"].C != dm_["KOC111_T_2_2_11"].C);
                        break;

                    case ("KOC111_T_2_5_11"):
                        ret = (dm_["KOC111_T_2_5_10"].C != dm_["KOC111_T_2_5_11"].C);
                        break;

                    case ("KOC111_T_2_2_13"):
                        // The ID is the one passed from PrintKabushiki, so KOC081 leaves column 9
                        // out of the sum while KOC111 includes it. Example: values 100, -100 and
                        // 50 sum to 0 (false) for KOC081 but to 50 (true) for KOC111.
                        if (base.ID.Equals("KOC081"))
                        {
                            ret = (dm_["KOC111_T_2_2_3"].C + dm_["KOC111_T_2_2_7"].C) != 0;
                        }
                        else
                        {
                            ret = (dm_["KOC111_T_2_2_3"].C + dm_["KOC111_T_2_2_7"].C + dm_["KOC111_T_2_2_9"].C) != 0;
                        }
                        break;

                    case ("KOC111_T_2_5_13"):
                        // Row 5 never adds column 9, whatever the ID.
                        ret = (dm_["KOC111_T_2_5_3"].C + dm_["KOC111_T_2_5_7"].C) != 0;
                        break;

                    case ("KOC111_T_2_2_16"):
                        // Strictly positive, so a negative column 13 gives false just as zero
                        // does.
                        ret = (dm_["KOC111_T_2_2_13"].C > 0);
                        break;

                    case ("KOC111_T_2_5_16"):
                        ret = (dm_["KOC111_T_2_5_13"].C > 0);
                        break;
                }

                return ret;
            }

            //印刷条件は帳票印刷のときに行われる。
            private void JyokenPrint(ref OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                // Sets IsPrint so that, per row, the upper and lower variants of column 11 never
                // print together.
                switch (outrec_.FieldName.ToString())
                {
                    //KOC111_T_2_2_10(収入金額又は総数) KOC111_T_2_2_11(取得費又は単価) KOC111_T_2_2_12 (譲渡に要した費用又は手数料)
                    //KOC111_T_2_2_13 KOC111_T_2_2_14 KOC111_T_2_2_15
                    //KOC111_T_2_5_10 KOC111_T_2_5_11 KOC111_T_2_5_12
                    //KOC111_T_2_5_13 KOC111_T_2_5_14 KOC111_T_2_5_15
                    case ("KOC111_T_2_2_10"):
                    case ("KOC111_T_2_5_10"):
                        {
                            // 要素２ supplies the row segment, so one body serves both the row-2 and
                            // row-5 fields. Column 10 prints only when it differs from column 11.
                            outrec_.IsPrint = dm_[string.Format("KOC111_T_2_{0}_10", outrec_.FieldName.要素２)].C
                                                != dm_[string.Format("KOC111_T_2_{0}_11", outrec_.FieldName.要素２)].C;
                            break;
                        }
                    case ("KOC111_T_2_2_11"):
                    case ("KOC111_T_2_5_11"):
                        // When they differ, the upper variant prints alongside column 10. When
                        // they are equal, only the lower variant prints. Example: 10 = 500 and 11
                        // = 500 gives upper false and lower true.
                        if (outrec_.Jyoken.個別判定要素.Equals("上")) //個別判定要素は１件の帳票であれば、上の場合Trueで下がFalseです。
                        {
                            outrec_.IsPrint = dm_[string.Format("KOC111_T_2_{0}_10", outrec_.FieldName.要素２)].C
                                                != dm_[string.Format("KOC111_T_2_{0}_11", outrec_.FieldName.要素２)].C;
                        }
                        else
                        {
                            outrec_.IsPrint = dm_[string.Format("KOC111_T_2_{0}_10", outrec_.FieldName.要素２)].C
                                                == dm_[string.Format("KOC111_T_2_{0}_11", outrec_.FieldName.要素２)].C;
                        }
                        break;

                    //KOC111_T_2_6_17(特定支出を除く) KOC111_T_2_6_18(特定支出)
                    case ("KOC111_T_2_6_17"):
                    case ("KOC111_T_2_6_18"):
                        // Only the first text entry is measured. Values shorter than six
                        // characters get a stretch of 1.4; longer ones keep their stretch.
                        if (outrec_.Text[0].Length < 6)
                        {
                            outrec_.Stretch = 1.4f;
                        }
                        break;
                }
            }

            /// <summary>
            /// Adjusts the layout of the office name and address fields from the KZKIHO_T_1_1_3 and
            /// _4 values. It reads them through base.DataManager because this handler signature
            /// receives no DataManager.
            /// </summary>
            private void ZeirishiName(ref OutRecClass outrec_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    //税理士事務所名　選択
                    case ("KZKIHO_T_1_1_4"):
                        // A non-empty _3 value leaves the name's alignment untouched; otherwise it
                        // is pulled to the near edge.
                        if (!string.IsNullOrEmpty(base.DataManager["KZKIHO_T_1_1_3"].S))
                        {
                            break;
                        }
                        outrec_.Position.LineAlignment = StringAlignment.Near;
                        break;
                    //税理士事務所所在地　選択
                    case ("KZKIHO_T_1_1_5"):
                        // The two checks act independently: an empty _3 pulls the address to the
                        // near edge, and an empty _4 moves its rectangle 7 units left, keeping
                        // width and height.
                        if (string.IsNullOrEmpty(base.DataManager["KZKIHO_T_1_1_3"].S))
                        {
                            outrec_.Position.LineAlignment = StringAlignment.Near;
                        }

                        if (string.IsNullOrEmpty(base.DataManager["KZKIHO_T_1_1_4"].S))
                        {
                            outrec_.Range = new RectangleF(outrec_.Range.X - 7.0f, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                        }
                        break;
                }
            }

            /// <summary>
            /// 税理士制度利用(3)、関与(4)項目(5)
            /// </summary>
            private void ApplyInjiSetting(ref OutRecClass outrec_)
            {
                // Each KOF003 switch controls one group: switch 1 the _3 field, switch 2 the _4
                // and _5 fields, switch 3 the _6 to _8 fields. A zero switch hides its group. A
                // non-zero switch leaves IsPrint as earlier handlers set it, since this method
                // never sets it to true.
                switch (outrec_.FieldName.ToString())
                {
                    case ("KZKIHO_T_1_1_3"):
                        if (base.DataManager["KOF003_T_1_1_1"].I.Equals(0))
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case ("KZKIHO_T_1_1_4"):
                    case ("KZKIHO_T_1_1_5"):
                        if (base.DataManager["KOF003_T_1_1_2"].I.Equals(0))
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case ("KZKIHO_T_1_1_6"):
                    case ("KZKIHO_T_1_1_7"):
                    case ("KZKIHO_T_1_1_8"):
                        if (base.DataManager["KOF003_T_1_1_3"].I.Equals(0))
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                }
            }
        }
        #endregion
        #region 株式等明細書印刷クラス
        /// <summary>
        /// Draws the detail page whose rows come from the fixed KOC113 slots and the KOC1141 table,
        /// spread over as many pages as the larger of the two needs.
        /// </summary>
        public class DrawKOC112 : Lambda.Print.DrawClass
        {
            /// <summary>
            /// Rows per page: 5 for the KOC082 id and 2 for any other. It is used both for
            /// MaxPageNo and for the slot shift in OnDataManager.
            /// </summary>
            int rowsPerPage;
			public DrawKOC112(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, printdll_, dm_)
			{
				onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(Zero);
				onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
				// A single data group holding every KOC1141 row, ordered by VIEWIDX.
				base.DataRows = new System.Data.DataRow[1][];
				base.DataRows[0] = dm_.T.Tables["KOC1141"].Select(string.Empty, "VIEWIDX");
				rowsPerPage = ((id_.Equals("KOC082")) ? 5 : 2);
				int slotPages = 1;
				// A slot counts as used when any of its seven text fields is non-empty or any of
				// its five amount fields is non-zero.
				for (int i = 10; i >= 1; i--)
				{
					if (dm_["KOC113_T_1_11_" + System.Convert.ToString(i)].S != "" || dm_["KOC113_T_1_12_" + System.Convert.ToString(i)].S != "" || dm_["KOC113_T_1_13_" + System.Convert.ToString(i)].S != "" || dm_["KOC113_T_1_1_" + System.Convert.ToString(i)].S != "" || dm_["KOC113_T_1_14_" + System.Convert.ToString(i)].S != "" || dm_["KOC113_T_1_15_" + System.Convert.ToString(i)].S != "" || dm_["KOC113_T_1_16_" + System.Convert.ToString(i)].S != "" || dm_["KOC113_T_1_2_" + System.Convert.ToString(i)].C != 0 || dm_["KOC113_T_1_3_" + System.Convert.ToString(i)].C != 0 || dm_["KOC113_T_1_4_" + System.Convert.ToString(i)].C != 0 || dm_["KOC113_T_1_6_" + System.Convert.ToString(i)].C != 0 || dm_["KOC113_T_1_7_" + System.Convert.ToString(i)].C != 0)
					{
						// The last non-empty slot decides how many pages the fixed KOC113 rows
						// need, rounded up by rowsPerPage. Example: slot 7 used with rowsPerPage = 5
						// gives (7 + 4) / 5 = 2 pages. The loop runs from 10 down, so the first hit
						// is the highest used slot, and when none is used slotPages stays at 1.
						slotPages = (i + (rowsPerPage - 1)) / rowsPerPage;
						break;
					}
				}
				// The detail table KOC1141 is paged separately by the same per-page count, and the
				// larger of the two page counts wins. Example: 11 records with rowsPerPage = 5 gives
				// (11 + 4) / 5 = 3 pages.
				int detailPages = (Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["KOC1141"], string.Empty) + (rowsPerPage - 1)) / rowsPerPage;
				// Example: rowsPerPage 2, highest used slot 3 and 7 detail records give slotPages
				// 2 and detailPages 4, so 4 pages print.
				base.MaxPageNo = Math.Max(slotPages, detailPages);
			}
			public override void OnDataManager(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_, int recno_)
			{
				// Only KOC113 fields whose element 3 is not "11" are remapped or hidden; every
				// other field goes straight to the base call.
				if (outrec_.FieldName.タグ名 == "KOC113" && outrec_.FieldName.要素３ != "11")
				{
					// With 10 slots, 2 rows per page needs at most 5 pages and 5 rows per page at
					// most 2, so pages 1 to 5 reach every slot. The default case catches any other
					// page number.
					switch (base.CurPageNo)
					{
					default:
						// On unhandled pages the field is hidden. Fields whose element 2 is 11, 12
						// or 14 also have their selection flag and judgement element cleared.
						outrec_.IsPrint = false;
						if (outrec_.FieldName.要素２ == "11" || outrec_.FieldName.要素２ == "12" || outrec_.FieldName.要素２ == "14")
						{
							outrec_.Jyoken.選択項目 = false;
							outrec_.Jyoken.個別判定要素 = "";
						}
						break;
					case 1:
						break;
					case 2:
						// Element 3 is shifted by the rows already printed on earlier pages.
						// Example: with rowsPerPage = 2 on page 2, slot 1 becomes slot 3.
						outrec_.FieldName.要素３ = System.Convert.ToString(System.Convert.ToInt32(outrec_.FieldName.要素３) + (base.CurPageNo - 1) * rowsPerPage);
						break;
					case 3:
					case 4:
					case 5:
						// KOC082 fits all 10 slots on its first two pages, so its later pages hide
						// the KOC113 fields the same way the default case does.
						if (base.ID == "KOC082")
						{
							outrec_.IsPrint = false;
							if (outrec_.FieldName.要素２ == "11" || outrec_.FieldName.要素２ == "12" || outrec_.FieldName.要素２ == "14")
							{
								outrec_.Jyoken.選択項目 = false;
								outrec_.Jyoken.個別判定要素 = "";
							}
						}
						else
						{
							// Example: rowsPerPage 2 on page 4 turns slot 1 into 1 + 3 × 2 = 7.
							outrec_.FieldName.要素３ = System.Convert.ToString(System.Convert.ToInt32(outrec_.FieldName.要素３) + (base.CurPageNo - 1) * rowsPerPage);
						}
						break;
					}
				}
				// The base receives the rewritten field name and IsPrint, so the remapping has to
				// finish before this call.
				base.OnDataManager(ref outrec_, recno_);
			}

            /// <summary>
            /// ゼロ設定
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                // No field on this page uses the zero rule.
                return false;
            }

            /// <summary>
            /// 印刷条件
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                // The first group of cases strips ".00" from the formatted text; Replace removes
                // every occurrence, not just the last.
                switch (outrec_.FieldName.ToString())
                {
                    //５総数 KOC114_D_1_C6
                    case ("KOC114_D_1_C6"):
                    //５小計のマイナスの場合は「.00」を表示しないように
                    case ("KOC112_T_2_1_1"):
                    case ("KOC112_T_2_1_2"):
                    case ("KOC112_T_2_1_3"):
                        // Only when ".00" was present is the rectangle also moved left by 1.35
                        // times the font size. Example: "-1,200.00" at size 10 becomes "-1,200",
                        // shifted 13.5 units.
                        if (outrec_.Text[0].IndexOf(".00") != -1)
                        {
                            outrec_.Text[0] = outrec_.Text[0].Replace(".00", string.Empty);
                            outrec_.Range = new RectangleF(outrec_.Range.X - (outrec_.Font.Size * 1.35F), outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                        }
                        break;
                    //５単価の場合は「.00」を表示しないように
                    case ("KOC112_T_1_1_1"):
                        // Here ".00" is removed without moving the rectangle.
                        outrec_.Text[0] = outrec_.Text[0].Replace(".00", string.Empty);
                        break;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// 株式等、上場株式等譲渡損失繰越控除用印刷クラス
    /// </summary>
    class PrintKabushikiFuhyo : Hand.Fendevio.Lambda.Print.PrintClass
    {
        /// <summary>
        /// Both ids in a group build the pages in this order: main page, continuation sheet when
        /// needed, second page, then the itemised list when KOA090_T_1_0_1 is 1.
        /// </summary>
        public PrintKabushikiFuhyo(string id_, Hand.Fendevio.Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            switch (id_)
            {
                //株式の付表
                case ("KOA070"):
                case ("KOA071"):
                    {
                        DrawKOA070 draw070 = new DrawKOA070("KOA070", "ShotokuPrn26.dll", dm_);
                        // RowJiyou has to be set before IsJiyou, which compares the KOA0901 record
                        // count with it. Example: 6 records against RowJiyou 4 give IsJiyou true.
                        draw070.RowJiyou = 4;
                        draw070.IsJiyou = Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["KOA0901"], string.Empty) > draw070.RowJiyou;
                        drawClasses.Add(draw070);

                        if (draw070.IsJiyou)
                        {
                            DrawKOA070_1 draw070_1 = new DrawKOA070_1("KOA070_1", "ShotokuPrn26.dll", dm_);
                            // With RowJiyou 4, StartRec is 3, the same row the main page replaces
                            // with its total. Setting it also computes the sheet's MaxPageNo from
                            // the record count taken in the constructor.
                            draw070_1.StartRec = draw070.RowJiyou - 1;
                            drawClasses.Add(draw070_1);
                        }
                        drawClasses.Add(new DrawKOA071("KOA071", "ShotokuPrn26.dll", dm_));
                        if (dm_["KOA090_T_1_0_1"].I == 1)    //譲渡損失の金額の記載がある場合
                        {
                            drawClasses.Add(new DrawKOA070_2("KOA070_2", "ShotokuPrn26.dll", dm_));
                        }
                        this.DocumentName = "確定申告書付表（特投株式に係る譲渡損失の繰越控除用）";
                        break;
                    }

                //上場株式の付表
                case ("KOA090"):
                case ("KOA091"):
                    {
                        DrawKOA070 draw090 = new DrawKOA070("KOA090", "ShotokuPrn26.dll", dm_);
                        // This form holds 5 rows, so more than 5 records trigger the continuation,
                        // which then starts at record 4.
                        draw090.RowJiyou = 5;
                        draw090.IsJiyou = Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["KOA0901"], string.Empty) > draw090.RowJiyou;
                        drawClasses.Add(draw090);

                        if (draw090.IsJiyou)
                        {
                            DrawKOA070_1 draw070_1 = new DrawKOA070_1("KOA070_1", "ShotokuPrn26.dll", dm_);
                            draw070_1.StartRec = draw090.RowJiyou - 1;
                            drawClasses.Add(draw070_1);
                        }
                        // Same DrawKOA071 class as the first group, built with the KOA091 id.
                        drawClasses.Add(new DrawKOA071("KOA091", "ShotokuPrn26.dll", dm_));
                        if (dm_["KOA090_T_1_0_1"].I == 1)    //譲渡損失の金額の記載がある場合
                        {
                            drawClasses.Add(new DrawKOA070_2("KOA070_2", "ShotokuPrn26.dll", dm_));
                        }
                        this.DocumentName = "確定申告書付表（上場株式等に係る譲渡損失の繰越控除用）";
                        break;
                    }
            }
        }
        /// <summary>
        /// Draws the main attachment page; when IsJiyou is set, one row of the KOA0901 table is
        /// replaced by the total of the overflow rows.
        /// </summary>
        public class DrawKOA070 : Lambda.Print.DrawClass
        {
            /// <summary>
            /// Both values are set by PrintKabushikiFuhyo after construction and read by
            /// JyokenPrint to place the summary row.
            /// </summary>
            bool isJiyou;
            int rowJiyou;
            public bool IsJiyou
            {
                get { return isJiyou; }
                set { isJiyou = value; }
            }
            public int RowJiyou
            {
                get { return rowJiyou; }
                set { rowJiyou = value; }
            }
			public DrawKOA070(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, printdll_, dm_)
			{
				onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(Zero);
				onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
				base.DataRows = new System.Data.DataRow[1][];
				// A single data group with every KOA0901 row, ordered by VIEWIDX.
				base.DataRows[0] = dm_.T.Tables["KOA0901"].Select(string.Empty, "VIEWIDX");
			}

            private bool Zero(FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                // Each field's result depends on other values in dm_, not on its own value; any
                // field not listed returns false.
                switch (fieldname_.ToString())
                {
                    case ("KOA090_T_1_1_2"):    //控除前譲渡損失の金額
                    case ("KOA090_T_1_2_2"):
                        return (dm_["KOA090_T_1_1_1"].C != 0);

                    case ("KOA090_T_1_1_3"):    //一般株式等に係る譲渡損失の金額                     
                    case ("KOA090_T_1_1_4"):    //一般株式等に係る譲渡損失の2年目以退額
                    case ("KOA090_T_1_1_6"):    //一般株式等に係る譲渡損失の金額の2年目以退額
                    case ("KOA090_T_1_2_1"):    //上場株式等に係る譲渡損失の金額
                        return (dm_["KOA090_T_1_1_1"].C != 0);

                    case ("KOA090_T_1_4_1"):    //本年分繰越控除できる金額
                        return (dm_["KOA090_T_1_2_2"].C != 0);

                    //翌年以後分へ繰り越す損失の金額項目
                    case ("KOA090_T_1_4_2"):
                        // Either a non-zero _2_2 or a non-zero _3_5 alone is enough to give true.
                        return (dm_["KOA090_T_1_2_2"].C != 0 || dm_["KOA090_T_1_3_5"].C != 0);

                    case ("KOA090_T_1_3_5"):
                        return (dm_["KOA090_T_1_3_1"].C != 0 || dm_["KOA090_T_1_3_2"].C != 0);

                    default:
                        return false;
                }
            }
            private void JyokenPrint(ref OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case ("X_NOZEISHAADR"):                     //氏名、納税者の住所及び所得の種類
                        // When the two addresses differ the field shows both, with the second
                        // entry justified; when they match, the text is left as it was.
                        if (dm_["X_NOZEISHAADR"].S != dm_["KKIHON_T_1_5_1"].S)
                        {
                            outrec_.Text = new string[2];
                            outrec_.Text[0] = dm_["X_NOZEISHAADR"].S;
                            outrec_.Text[1] = dm_["KKIHON_T_1_5_1"].S;
                            outrec_.IsJustify[1] = true;
                        }
                        break;
                }
                //以下の項目はデータ種類が要素要素の場合の処理
                switch (outrec_.FieldName._データ種類)
                {
                    case (Hand.Fendevio.Lambda.Print.DataKind.要素要素):
                        // With RowJiyou 4, the row with recno_ 3 becomes the total of the rows
                        // carried on the continuation sheet.
                        if (IsJiyou && recno_ == RowJiyou - 1)                            //摘要欄の場合
                        {
                            switch (outrec_.FieldName.Column)
                            {
                                // C1 gets the heading text and returns. C2 and C3 fall through to
                                // the total, and any other column keeps its own value.
                                case ("C1"):    //摘要
                                    outrec_.Text[0] = "別　紙　明　細　計";
                                    return;
                                case ("C2"):    //得金額又は雑損失の金額
                                case ("C3"):    //損失の金額
                                    break;
                                default:
                                    return;
                            }
                            // Sums the column over every row with VIEWIDX above RowJiyou - 1, the
                            // same threshold StartRec gives the continuation sheet.
                            decimal val = System.Convert.ToDecimal(dm_.T.Tables["KOA0901"].Compute(string.Format("Sum({0})", outrec_.FieldName.Column),
                                string.Format("VIEWIDX > {0}", RowJiyou - 1)));
                            outrec_.IsMinus = (val < 0);
                            // The sign goes to IsMinus and the text shows the absolute value, with
                            // "#,###" turning zero into an empty string. Example: -12345 gives
                            // IsMinus true and "12,345".
                            outrec_.Text[0] = string.Format("{0:#,###}", Math.Abs(val));
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Draws the second attachment page, which only registers a zero handler.
        /// </summary>
        public class DrawKOA071 : Lambda.Print.DrawClass
        {
			public DrawKOA071(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, printdll_, dm_)
			{
				onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(Zero);
			}

            private bool Zero(FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case ("KOA090_T_2_3_2"):    //翌年分以後へ繰り越す損失の金額　繰り越す損失の金額
                        // Each field depends on a paired value in dm_. The KOA090_T_1_4_1 and _4_2
                        // rules below repeat those in DrawKOA070.
                        return (dm_["KOA090_T_2_1_2"].C != 0);
                    case ("KOA090_T_2_3_3"):    //翌年分以後へ繰り越す損失の金額　翌年へ繰り越しできる年数
                        return (dm_["KOA090_T_2_1_3"].C != 0);
                    case ("KOA090_T_2_5_1"):    //摘要欄　３-(3)
                        return (dm_["KOA090_T_1_4_2"].C != 0);

                    //翌年以後分へ繰り越す損失の金額項目
                    case ("KOA090_T_1_4_1"):
                        return (dm_["KOA090_T_1_2_2"].C != 0);
                    case ("KOA090_T_1_4_2"):
                        return (dm_["KOA090_T_1_2_2"].C != 0 || dm_["KOA090_T_1_3_5"].C != 0);

                    case ("KOA090_T_2_3_5"):    //一般株式等に係る譲渡損失の金額のうち翌年への繰越損失の金額
                        return (dm_["KOA090_T_2_1_5"].C != 0);
                    case ("KOA090_T_2_3_6"):    //一般株式等に係る譲渡損失の金額のうち2年目以退額
                        return (dm_["KOA090_T_2_1_6"].C != 0);

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Continuation sheet listing KOA0901 records from StartRec onward, 40 per page, with
        /// per-page totals of C2 and C3.
        /// </summary>
        private class DrawKOA070_1 : Lambda.Print.DrawClass
        {
            int _startRec;
            /// <summary>
            /// Rows per continuation page.
            /// </summary>
            int _rowJiyo = 40;
            /// <summary>
            /// KOA0901 record count, filled in the constructor and read by the StartRec setter.
            /// </summary>
            int _RowCount;

            public int StartRec
            {
                get
                {
                    return _startRec;
                }
                set
                {
                    _startRec = value;
                    // Pages for the rows left after StartRec, rounded up by 40. Example: 50
                    // records and StartRec 3 give (47 + 39) / 40 = 2 pages.
                    base.MaxPageNo= (_RowCount - StartRec + (_rowJiyo -1) ) / _rowJiyo;
                }
            }

            public DrawKOA070_1(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += new judgeJyoken(JyokenPrint);

                base.DataRows = new System.Data.DataRow[1][];
                base.DataRows[0] = dm_.T.Tables["KOA0901"].Select(string.Empty, "VIEWIDX");

                _RowCount = Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["KOA0901"], string.Empty);
            }

            /// <summary>
            /// データマネージャ毎に１回呼ばれるメソッド
            /// </summary>
            public override void OnDataManager(ref OutRecClass outrec_, int recno_)
            {
                // Offsets every record number by StartRec, so row 0 of this sheet reads the first
                // record not shown individually on the main page.
                recno_ = _startRec + recno_;
                base.OnDataManager(ref outrec_, recno_);
            }

            /// <summary>
            /// 印刷条件
            /// </summary>
             private void JyokenPrint(ref OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case ("KOA090_T_1_3_1"):    //額金額又は雑損失の金額
                    case ("KOA090_T_1_3_2"):    //損失の金額
                        // Each page totals the 40 VIEWIDX values after start. Example: StartRec 3
                        // on page 2 gives start 43 and covers VIEWIDX 44 to 83.
                        int start = StartRec + (base.CurPageNo - 1) * _rowJiyo;
                        // The column is element 3 plus one, so _3_1 sums C2 and _3_2 sums C3, the
                        // same columns the main page totals.
                        decimal val = System.Convert.ToDecimal(dm_.T.Tables["KOA0901"].Compute(string.Format("Sum(C{0})", int.Parse(outrec_.FieldName.要素３) + 1),
                                string.Format("(VIEWIDX > {0}) and (VIEWIDX <= {1})", start,  start + _rowJiyo)));
                        outrec_.IsMinus = (val < 0);
                        outrec_.Text[0] = string.Format("{0:#,###}", Math.Abs(val));
                        break;
                    case ("PRINT_PageCount"):   //ページ
                        // Writes the current and total page, such as "2/3".
                        outrec_.Text[0] = string.Format("{0}/{1}", base.CurPageNo, base.MaxPageNo);
                        break;
                }
            }
        }

        /// <summary>
        /// Itemised list of the non-empty KOA0901 rows, 40 per page, added when KOA090_T_1_0_1 is
        /// 1.
        /// </summary>
        private class DrawKOA070_2 : Lambda.Print.DrawClass
        {
            int _rowJiyo = 40;

            public DrawKOA070_2(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += new judgeJyoken(JyokenPrint);

                base.DataRows = new System.Data.DataRow[1][];
                // Keeps rows with a non-empty C1 or a non-zero amount in any of C2 to C5. The same
                // filter gives the row count used for paging.
                string filter = "C1 <> '' OR C2 <> 0 OR C3 <> 0 OR C4 <> 0 OR C5 <> 0";
                base.DataRows[0] = dm_.T.Tables["KOA0901"].Select(filter,"VIEWIDX");
                int rowSum = Lambda.Print.PrintUtility.RecordCount(dm_.T.Tables["KOA0901"],filter);
                // Example: 41 matching rows give (41 + 39) / 40 = 2 pages. With no matching rows,
                // MaxPageNo keeps the base value.
                if (rowSum > 0)
                {
                    base.MaxPageNo = ( rowSum + (_rowJiyo -1) ) / _rowJiyo;
                }
            }

            private void JyokenPrint(ref OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case ("PRINT_PageCount"):           //ページ挿入の下記表示条件　4page/10page等
                        if (outrec_.FieldName.ToString().Equals("PRINT_PageCount"))
                        {
                            // Writes the current and total page, such as "4/10".
                            outrec_.Text[0] = string.Format("{0}/{1}", base.CurPageNo, base.MaxPageNo);
                        }
                        break;
                }
            }
        }
    }
}
