/*
 * Totals rows of the KOB0601 table by income category and writes the results into KODE03 fields of
 * the DataManager. For each of 14 categories it keeps amount sums, row counts, a flag for more
 * than one row, and the C2–C4 texts of the first qualifying row. Calculate then derives presence
 * flags and grand totals from the fields it has just written. Finally it builds combined
 * description texts with SentoSyumoku and GensenSyumoku, cut to a byte width by StringCutByByte.
 * Each later step reads fields that an earlier step writes, so the steps must keep this order.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

using System.Data;

namespace Hand.Fendevio.Shotoku26
{
	/// <summary>
	/// KODE03 の計算処理。
	/// </summary>
	public class CalculateKODE03 : ICalculate
	{
		#region Public method

		/// <summary>
		/// フォーム コードを取り出します。
		/// </summary>
		public string FormName
		{
			// Fixed form code returned to callers of the ICalculate interface.
			get { return "KODE03"; }
		}

		/// <summary>
		/// 計算処理を行います。
		/// </summary>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			// Any exception raised while calculating, including a failed cast of a row value, is
			// rethrown at the end of the method as a LambdaException.
			try
			{
				// The filing kind read here is used in two places: it decides the prefix for
				// suffix 14 and the width SentoSyumoku uses.
				Table_KKIHON.SinkokuKind sinkokuKind = Table_KKIHON.GetSinkokuKind(D);

				#region 収入名計算

				// Columns per category: 0 sums C7, 1 sums C9, 2 counts rows with C7+C9 > 0, 3
				// becomes 1 once a second row with positive C7 is seen, 4 counts rows with
				// positive C7, 5 counts rows with positive C9.
				decimal[,] value = new decimal[14,6];
				for(int row=0; row<14; row++)
				{
					for(int col=0; col<6; col++)
					{
						value[row, col] = 0M;
					}
				}

				// Columns 0–2 hold C2–C4 of the first row with positive C7, and columns 3–5 hold
				// C2–C4 of the first row with positive C9. A column stays "" when no such row
				// exists.
				string[,] syumoku = new string[14, 6];
				for(int row=0; row<14; row++)
				{
					for(int col=0; col<6; col++)
					{
						syumoku[row, col] = "";
					}
				}


				// Rows are sorted by VIEWIDX, so the first matching row in this order is the one
				// whose texts are kept below.
				DataRow[] rows = D.T.Tables["KOB0601"].Select("C1 <> ''", "VIEWIDX");

				foreach(DataRow row in rows)
				{
					int index = -1;
					switch( (string)row["C1"] )
					{
                        case "一時":
							index = 0;
							break;
                        case "営業等":
							index = 1;
							break;
                        case "株式等譲渡":
							index = 2;
							break;
                        case "給与":
							index = 3;
							break;
                        case "雑(その他)":
							index = 4;
							break;
                        case "雑(年金等)":
							index = 5;
							break;
                        case "総合(短期)":
							index = 6;
							break;
                        case "総合(長期)":
							index = 7;
							break;
                        case "退職":
							index = 8;
							break;
                        case "農業":
							index = 9;
							break;
                        case "配当(総合)":
							index = 10;
							break;
                        case "不動産":
							index = 11;
							break;
                        case "利子":
							index = 12;
							break;
                        case "配当(分離)":
							index = 13;
							break;
						// Rows whose category text is not listed are skipped, so index is never
						// left at -1 when it is used below.
						default:
							continue;
					}


					// C7 and C9 are cast directly to decimal. A DBNull in either column throws an
					// exception, which the catch below wraps.
					value[index, 0] += (decimal)row["C7"];
					value[index, 1] += (decimal)row["C9"];
					
					// Col=0用
					if( (decimal)row["C7"] > 0M )
					{
						// シモフリの数
						value[index, 4]++;

						// 必須項目は最初の1行目でチェック
						if(value[index, 4] == 1M)
						{
							// For example, if rows A and B in that order both have positive C7,
							// the texts come from A. Column 4 ends at 2 and column 3 is set to 1.
							syumoku[index, 0] = (string)row["C2"];
							syumoku[index, 1] = (string)row["C3"];
							syumoku[index, 2] = (string)row["C4"];
						}
							// ２行目以降に見つかったら、２行以上扱いへ
						else if(value[index, 4] == 2M)
						{
							// A third or later row leaves the flag at 1, because the count no
							// longer equals 2.
							value[index, 3] = 1;
						}
					}

					// Col=1用。Col=0用と同様の処理
					if( (decimal)row["C9"] > 0M )
					{
						// The C9 side keeps a count but no separate multi-row flag.
						value[index, 5]++;
						if(value[index, 5] == 1M)
						{
							syumoku[index, 3] = (string)row["C2"];
							syumoku[index, 4] = (string)row["C3"];
							syumoku[index, 5] = (string)row["C4"];
						}
					}

					// The test uses the combined amount. For example, C7 = -5 and C9 = 10 gives 5,
					// so the row is counted here and in column 5 but not in column 4.
					if( (decimal)row["C7"] + (decimal)row["C9"] > 0M )
					{
						value[index, 2]++;
					}
				}

				// 転記
				D["KODE03_T_1_10_11"].C = value[0,  0];
				D["KODE03_T_1_10_1" ].C = value[1,  0];
				D["KODE03_T_1_10_13"].C = value[2,  0];
				D["KODE03_T_1_10_6" ].C = value[3,  0];
				D["KODE03_T_1_10_8" ].C = value[4,  0];
				D["KODE03_T_1_10_7" ].C = value[5,  0];
				D["KODE03_T_1_10_9" ].C = value[6,  0];
				D["KODE03_T_1_10_10"].C = value[7,  0];
				D["KODE03_T_1_10_12"].C = value[8,  0];
				D["KODE03_T_1_10_2" ].C = value[9,  0];
				D["KODE03_T_1_10_5" ].C = value[10, 0];
				D["KODE03_T_1_10_3" ].C = value[11, 0];
				D["KODE03_T_1_10_4" ].C = value[12, 0];
				D["KODE03_T_1_10_14"].C = value[13, 0];

				// The C9 totals and the row counts in the next group are written only for
				// categories other than indexes 6 and 7 (suffixes 9 and 10).
				D["KODE03_T_1_11_11"].C = value[0,  1];
				D["KODE03_T_1_11_1" ].C = value[1,  1];
				D["KODE03_T_1_11_13"].C = value[2,  1];
				D["KODE03_T_1_11_6" ].C = value[3,  1];
				D["KODE03_T_1_11_8" ].C = value[4,  1];
				D["KODE03_T_1_11_7" ].C = value[5,  1];
				D["KODE03_T_1_11_12"].C = value[8,  1];
				D["KODE03_T_1_11_2" ].C = value[9,  1];
				D["KODE03_T_1_11_5" ].C = value[10, 1];
				D["KODE03_T_1_11_3" ].C = value[11, 1];
				D["KODE03_T_1_11_4" ].C = value[12, 1];
				D["KODE03_T_1_11_14"].C = value[13, 1];

				D["KODE03_T_1_3_11"].C = value[0,  2];
				D["KODE03_T_1_3_1" ].C = value[1,  2];
				D["KODE03_T_1_3_13"].C = value[2,  2];
				D["KODE03_T_1_3_6" ].C = value[3,  2];
				D["KODE03_T_1_3_8" ].C = value[4,  2];
				D["KODE03_T_1_3_7" ].C = value[5,  2];
				D["KODE03_T_1_3_12"].C = value[8,  2];
				D["KODE03_T_1_3_2" ].C = value[9,  2];
				D["KODE03_T_1_3_5" ].C = value[10, 2];
				D["KODE03_T_1_3_3" ].C = value[11, 2];
				D["KODE03_T_1_3_4" ].C = value[12, 2];
				D["KODE03_T_1_3_14"].C = value[13, 2];

				// Texts from the positive-C7 side are written only for some categories. Groups 5
				// and 6 also include suffix 12 (index 8), which group 4 lacks.
				D["KODE03_T_1_4_11"].S = syumoku[0,  0];
				D["KODE03_T_1_4_8" ].S = syumoku[4,  0];
				D["KODE03_T_1_4_9" ].S = syumoku[6,  0];
				D["KODE03_T_1_4_10"].S = syumoku[7,  0];
				D["KODE03_T_1_4_5" ].S = syumoku[10, 0];
				D["KODE03_T_1_4_14"].S = syumoku[13, 0];

				D["KODE03_T_1_5_11"].S = syumoku[0,  1];
				D["KODE03_T_1_5_8" ].S = syumoku[4,  1];
				D["KODE03_T_1_5_9" ].S = syumoku[6,  1];
				D["KODE03_T_1_5_10"].S = syumoku[7,  1];
				D["KODE03_T_1_5_12"].S = syumoku[8,  1];
				D["KODE03_T_1_5_5" ].S = syumoku[10, 1];
				D["KODE03_T_1_5_14"].S = syumoku[13, 1];

				D["KODE03_T_1_6_11"].S = syumoku[0,  2];
				D["KODE03_T_1_6_8" ].S = syumoku[4,  2];
				D["KODE03_T_1_6_9" ].S = syumoku[6,  2];
				D["KODE03_T_1_6_10"].S = syumoku[7,  2];
				D["KODE03_T_1_6_12"].S = syumoku[8,  2];
				D["KODE03_T_1_6_5" ].S = syumoku[10, 2];
				D["KODE03_T_1_6_14"].S = syumoku[13, 2];

				// The multi-row flags written here later serve as the reference field that picks
				// the truncation rule in SentoSyumoku and in the suffix 12 and 14 texts.
				D["KODE03_T_1_1_11"].C = value[0,  3];
				D["KODE03_T_1_1_8" ].C = value[4,  3];
				D["KODE03_T_1_1_9" ].C = value[6,  3];
				D["KODE03_T_1_1_10"].C = value[7,  3];
				D["KODE03_T_1_1_12"].C = value[8,  3];
				D["KODE03_T_1_1_5" ].C = value[10, 3];
				D["KODE03_T_1_1_14"].C = value[13, 3];

				// Texts from the positive-C9 side are written for every category except suffixes 9
				// and 10.
				D["KODE03_T_1_7_11"].S = syumoku[0,  3];
				D["KODE03_T_1_7_1" ].S = syumoku[1,  3];
				D["KODE03_T_1_7_13"].S = syumoku[2,  3];
				D["KODE03_T_1_7_6" ].S = syumoku[3,  3];
				D["KODE03_T_1_7_8" ].S = syumoku[4,  3];
				D["KODE03_T_1_7_7" ].S = syumoku[5,  3];
				D["KODE03_T_1_7_12"].S = syumoku[8,  3];
				D["KODE03_T_1_7_2" ].S = syumoku[9,  3];
				D["KODE03_T_1_7_5" ].S = syumoku[10, 3];
				D["KODE03_T_1_7_3" ].S = syumoku[11, 3];
				D["KODE03_T_1_7_4" ].S = syumoku[12, 3];
				D["KODE03_T_1_7_14"].S = syumoku[13, 3];

				D["KODE03_T_1_8_11"].S = syumoku[0,  4];
				D["KODE03_T_1_8_1" ].S = syumoku[1,  4];
				D["KODE03_T_1_8_13"].S = syumoku[2,  4];
				D["KODE03_T_1_8_6" ].S = syumoku[3,  4];
				D["KODE03_T_1_8_8" ].S = syumoku[4,  4];
				D["KODE03_T_1_8_7" ].S = syumoku[5,  4];
				D["KODE03_T_1_8_12"].S = syumoku[8,  4];
				D["KODE03_T_1_8_2" ].S = syumoku[9,  4];
				D["KODE03_T_1_8_5" ].S = syumoku[10, 4];
				D["KODE03_T_1_8_3" ].S = syumoku[11, 4];
				D["KODE03_T_1_8_4" ].S = syumoku[12, 4];
				D["KODE03_T_1_8_14"].S = syumoku[13, 4];

				D["KODE03_T_1_9_11"].S = syumoku[0,  5];
				D["KODE03_T_1_9_1" ].S = syumoku[1,  5];
				D["KODE03_T_1_9_13"].S = syumoku[2,  5];
				D["KODE03_T_1_9_6" ].S = syumoku[3,  5];
				D["KODE03_T_1_9_8" ].S = syumoku[4,  5];
				D["KODE03_T_1_9_7" ].S = syumoku[5,  5];
				D["KODE03_T_1_9_12"].S = syumoku[8,  5];
				D["KODE03_T_1_9_2" ].S = syumoku[9,  5];
				D["KODE03_T_1_9_5" ].S = syumoku[10, 5];
				D["KODE03_T_1_9_3" ].S = syumoku[11, 5];
				D["KODE03_T_1_9_4" ].S = syumoku[12, 5];
				D["KODE03_T_1_9_14"].S = syumoku[13, 5];

				// Each flag is 1 when the category's C9 total is positive and 0 when it is zero or
				// negative. They are read back from D, so the transfer above must run first.
				D["KODE03_T_1_2_1" ].C = (D["KODE03_T_1_11_1" ].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_2" ].C = (D["KODE03_T_1_11_2" ].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_3" ].C = (D["KODE03_T_1_11_3" ].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_4" ].C = (D["KODE03_T_1_11_4" ].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_5" ].C = (D["KODE03_T_1_11_5" ].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_6" ].C = (D["KODE03_T_1_11_6" ].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_7" ].C = (D["KODE03_T_1_11_7" ].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_8" ].C = (D["KODE03_T_1_11_8" ].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_11"].C = (D["KODE03_T_1_11_11"].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_12"].C = (D["KODE03_T_1_11_12"].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_13"].C = (D["KODE03_T_1_11_13"].C > 0M) ? 1 : 0;
				D["KODE03_T_1_2_14"].C = (D["KODE03_T_1_11_14"].C > 0M) ? 1 : 0;
				// The sum counts categories with a positive C9 total. It also adds T_1_2_9 and
				// T_1_2_10, which the lines above do not set, so their values are taken as they
				// stand in D.
				D["KODE03_T_1_2_100"].C = D["KODE03_T_1_2_1" ].C 
					+ D["KODE03_T_1_2_2" ].C 
					+ D["KODE03_T_1_2_3" ].C 
					+ D["KODE03_T_1_2_4" ].C 
					+ D["KODE03_T_1_2_5" ].C
					+ D["KODE03_T_1_2_6" ].C
					+ D["KODE03_T_1_2_7" ].C
					+ D["KODE03_T_1_2_8" ].C
					+ D["KODE03_T_1_2_9" ].C
					+ D["KODE03_T_1_2_10"].C
					+ D["KODE03_T_1_2_11"].C
					+ D["KODE03_T_1_2_12"].C
					+ D["KODE03_T_1_2_13"].C
					+ D["KODE03_T_1_2_14"].C;

				// Grand total of the per-category counts of rows with a positive combined amount,
				// with suffixes 9 and 10 read as they stand in D.
				D["KODE03_T_1_3_100"].C = D["KODE03_T_1_3_1" ].C 
					+ D["KODE03_T_1_3_2" ].C 
					+ D["KODE03_T_1_3_3" ].C 
					+ D["KODE03_T_1_3_4" ].C 
					+ D["KODE03_T_1_3_5" ].C
					+ D["KODE03_T_1_3_6" ].C
					+ D["KODE03_T_1_3_7" ].C
					+ D["KODE03_T_1_3_8" ].C
					+ D["KODE03_T_1_3_9" ].C
					+ D["KODE03_T_1_3_10"].C
					+ D["KODE03_T_1_3_11"].C
					+ D["KODE03_T_1_3_12"].C
					+ D["KODE03_T_1_3_13"].C
					+ D["KODE03_T_1_3_14"].C;



                #region 併用所得

                // Each call joins the main text and the two other texts of one category. It then
                // cuts the result according to that category's multi-row flag.
                D["KODE03_T_1_12_5"].S = SentoSyumoku(D, sinkokuKind, "KODE03_T_1_1_5", "KODE03_T_1_4_5", "KODE03_T_1_5_5", "KODE03_T_1_6_5");

                D["KODE03_T_1_12_8"].S = SentoSyumoku(D, sinkokuKind, "KODE03_T_1_1_8", "KODE03_T_1_4_8", "KODE03_T_1_5_8", "KODE03_T_1_6_8");

                D["KODE03_T_1_12_9"].S = SentoSyumoku(D, sinkokuKind, "KODE03_T_1_1_9", "KODE03_T_1_4_9", "KODE03_T_1_5_9", "KODE03_T_1_6_9");

                D["KODE03_T_1_12_10"].S = SentoSyumoku(D, sinkokuKind, "KODE03_T_1_1_10", "KODE03_T_1_4_10", "KODE03_T_1_5_10", "KODE03_T_1_6_10");

                D["KODE03_T_1_12_11"].S = SentoSyumoku(D, sinkokuKind, "KODE03_T_1_1_11", "KODE03_T_1_4_11", "KODE03_T_1_5_11", "KODE03_T_1_6_11");
                #endregion

                {
                // Row and Cell are used only to pass the composed texts through
                // row.MultiInputCheckStr with the line settings set on the cell.
                Row row = new Row();

				{
					Cell cell = new Cell();
					cell.MultiLine = true;

                    #region 所得の種類
                    string strTemp;

					// No main text is joined for suffix 12, because T_1_4_12 is not written above.
					// Only the other two texts are combined.
					strTemp = D["KODE03_T_1_5_12"].S + D["KODE03_T_1_6_12"].S;	
                    // When the flag is 0 the text is cut to 32 bytes. When it is 1 it is cut to 30
                    // bytes and "他" is appended, which counts as 2 bytes, giving 32. Any other
                    // value leaves the text uncut.
                    if(D["KODE03_T_1_1_12"].I == 0)
                    {
                        strTemp = StringCutByByte(strTemp, 32);
                    }
                    else if(D["KODE03_T_1_1_12"].C == 1M)
                    {
                        strTemp = StringCutByByte(strTemp, 30) + "他";
                    }
					// These settings apply to both the suffix 12 and suffix 14 texts, until they
					// are changed for the texts that follow.
					cell.MaxLine = 2;
					cell.MaxInt = 16;
                    D["KODE03_T_1_12_12"].S = row.MultiInputCheckStr(cell, strTemp);


					strTemp = D["KODE03_T_1_5_14"].S + D["KODE03_T_1_6_14"].S;
					// For the two loss filing kinds, or when the main text is empty, only the
					// other texts are kept. Otherwise the main text is prefixed and joined with
					// "・".
					strTemp = sinkokuKind == Table_KKIHON.SinkokuKind.損失 
						|| sinkokuKind == Table_KKIHON.SinkokuKind.損失震災 
                        || D["KODE03_T_1_4_14"].S == "" ? strTemp : D["KODE03_T_1_4_14" ].S + "・" + strTemp;
					if(D["KODE03_T_1_1_14"].I == 0)
					{
						strTemp = StringCutByByte(strTemp, 32);
					}
					else if(D["KODE03_T_1_1_14"].I == 1)
					{
						strTemp = StringCutByByte(strTemp, 30) + "他";
					}
                    D["KODE03_T_1_12_14"].S = row.MultiInputCheckStr(cell, strTemp);


					// From here on, every GensenSyumoku result is checked with 2 lines of 28.
					cell.MaxLine = 2;
					cell.MaxInt = 28;
					// These calls pass the row count T_1_3_x as the selector, whereas SentoSyumoku
					// uses the multi-row flag. Suffixes 9 and 10 are not built.
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_1" , "KODE03_T_1_7_1", "KODE03_T_1_8_1", "KODE03_T_1_9_1" );
                    D["KODE03_T_1_13_1" ].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_2" , "KODE03_T_1_7_2", "KODE03_T_1_8_2", "KODE03_T_1_9_2" );
                    D["KODE03_T_1_13_2" ].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_3" , "KODE03_T_1_7_3", "KODE03_T_1_8_3", "KODE03_T_1_9_3" );
                    D["KODE03_T_1_13_3" ].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_4" , "KODE03_T_1_7_4", "KODE03_T_1_8_4", "KODE03_T_1_9_4" );
                    D["KODE03_T_1_13_4" ].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_5" , "KODE03_T_1_7_5", "KODE03_T_1_8_5", "KODE03_T_1_9_5" );
                    D["KODE03_T_1_13_5" ].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_6" , "KODE03_T_1_7_6", "KODE03_T_1_8_6", "KODE03_T_1_9_6" );
                    D["KODE03_T_1_13_6" ].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_7" , "KODE03_T_1_7_7", "KODE03_T_1_8_7", "KODE03_T_1_9_7" );
                    D["KODE03_T_1_13_7" ].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_8" , "KODE03_T_1_7_8", "KODE03_T_1_8_8", "KODE03_T_1_9_8" );
                    D["KODE03_T_1_13_8" ].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_11", "KODE03_T_1_7_11", "KODE03_T_1_8_11", "KODE03_T_1_9_11");
                    D["KODE03_T_1_13_11"].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_12", "KODE03_T_1_7_12", "KODE03_T_1_8_12", "KODE03_T_1_9_12");
                    D["KODE03_T_1_13_12"].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_13", "KODE03_T_1_7_13", "KODE03_T_1_8_13", "KODE03_T_1_9_13");
                    D["KODE03_T_1_13_13"].S = row.MultiInputCheckStr(cell, strTemp);
					strTemp = GensenSyumoku(D, "KODE03_T_1_3_14", "KODE03_T_1_7_14", "KODE03_T_1_8_14", "KODE03_T_1_9_14");
                    D["KODE03_T_1_13_14"].S = row.MultiInputCheckStr(cell, strTemp);

                    #endregion
                }
                }
                #endregion
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception.
                throw new LambdaException("KODE03 Calc Error", e);
            }
		}		
		#endregion


		#region Private method

		/// <summary>
		/// 指定した文字のバイト数に切り出す
		/// </summary>
		/// <param name="source_">対象文字列。</param>
		/// <param name="length_">切り出すバイト数。</param>
		/// <returns>切り出し結果</returns>
		private string StringCutByByte(string source_, int length_)
		{
			// Builds the prefix of source_ that fits within length_ display bytes.
			string rs = "";

			int b = 0;

			try
			{
				for(int i = 0; i < source_.Length; i++)
				{
					// A half-width character counts 1 byte and any other character counts 2. For
					// example, with "ab漢" and length_ 3 the total reaches 4 at 漢, so the result is
					// "ab".
					b += Row.IsHalfWidth(source_[i].ToString()) ? 1 : 2;
					// The character that would pass the limit is dropped and the loop stops. A
					// full-width character is therefore never split, and the result may be one
					// byte short of length_.
					if(b > length_)
					{
						break;
					}

					rs += source_[i];
				}
			}
			catch(Exception)
			{
			}

			// If the loop throws, the characters gathered so far are returned. A null source_
			// fails on Length and yields "".
			return rs;
		}


        /// <summary>
        /// 併合所得の種類を出力
        /// </summary>
        /// <param name="d_">DataManager</param>
        /// <param name="sinkokuKind_">申告の種類</param>
        /// <param name="refFNO_">参照先フィールドID</param>
        /// <param name="fNo1_">出力する主文のフィールドID</param>
        /// <param name="fNo2_">出力するその他１のフィールドID</param>
        /// <param name="fNo3_">出力するその他２のフィールドID</param>
        /// <returns>併合所得の種類</returns>
        private string SentoSyumoku(DataManager d_, Table_KKIHON.SinkokuKind sinkokuKind_, string refFNO_, string fNo1_, string fNo2_, string fNo3_)
        {
            // With texts "A", "B" and "C" the result is "A・BC". If fNo1_ is empty it is "BC".
            string rs = (d_[fNo1_].S == "" ? "" : d_[fNo1_].S + "・") + d_[fNo2_].S + d_[fNo3_].S;
            // The byte width is 56 for the 確定 filing kind and 60 for any other kind.
            int n = (sinkokuKind_ == Table_KKIHON.SinkokuKind.確定 ? 56 : 60);

            // Flag 0 cuts to n bytes. Flag 1 cuts to n−2 and appends "他", so the total stays
            // within n bytes. Any other value returns the joined text uncut.
            if (d_[refFNO_].I == 0)
            {
                rs = this.StringCutByByte(rs, n);
            }
            else if (d_[refFNO_].I == 1)
            {
                rs = this.StringCutByByte(rs, n - 2) + "他";
            }

            return rs;
        }


		/// <summary>
		/// 源泉所得の種類を出力
		/// </summary>
		/// <param name="d_">DataManager</param>
		/// <param name="refFNO_">参照先フィールドID</param>
		/// <param name="fNo1_">出力する主文のフィールドID</param>
		/// <param name="fNo2_">出力するその他１のフィールドID</param>
		/// <param name="fNo3_">出力するその他２のフィールドID</param>
		/// <returns>源泉所得の種類</returns>
		private string GensenSyumoku(DataManager d_, string refFNO_, string fNo1_, string fNo2_, string fNo3_)
		{
			// The three texts are joined the same way as in SentoSyumoku.
			string rs = (d_[fNo1_].S == "" ? "" : d_[fNo1_].S + "・") + d_[fNo2_].S + d_[fNo3_].S;

			// A count of 1 cuts to 56 bytes. A count above 1 cuts to 54 bytes and appends the
			// 2-byte "他". A count of 0 returns the joined text uncut.
			if(d_[refFNO_].I == 1)
			{
				rs = this.StringCutByByte(rs, 56);
			}
			else if(d_[refFNO_].I > 1)
			{
				rs = this.StringCutByByte(rs, 54) + "他";
			}

			return rs;
		}
		#endregion
	}
}
