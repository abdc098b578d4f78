/*
 * Computes the KOF020 amounts from values other forms have already stored in the DataManager, and
 * writes the results back under KOF020 keys. One Calculate pass runs top to bottom: the annual tax
 * and its first-to-third period split, the collection method with its monthly and later period
 * amounts, the care insurance premium and its relief, and then a grid of copies with row and
 * column totals. Later steps read fields that earlier steps wrote, so the statement order matters.
 * Any exception is rethrown wrapped in a LambdaException.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
	class CalculateKOF020 : ICalculate
	{
		#region ICalculate メンバ

		/// <summary>
		/// Returns the form name, which is also the prefix of every key this class writes.
		/// </summary>
		public string FormName
		{
			get { return "KOF020"; }
		}

		/// <summary>
		/// Reads its inputs from D and writes each result into D. The eventArgs_ argument is not
		/// used.
		/// </summary>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			// All steps share one try block, so when a step fails, the fields assigned before it
			// keep their new values.
			try
			{
				//徴収方法
				int choshu = D["KKIHON_T_1_22_1"].I;
				//４回目
				int kaime = D["KKIHON_T_2_7_1"].I;

				// 年税額
				D["KOF020_T_1_1_1"].C = Utility.RoundDown(D["KOF010_T_1_1_10"].C * new decimal(1.021), 2);

				// Ｈ１８　第１期  特別徴収税額の場合は当初 3/3 が表示される
				D["KOF020_T_1_1_2"].C = D["KOF020_T_1_1_1"].C < 150000 || (choshu != 0 && D["KKIHON_T_1_24_1"].I == 0) ? 0 : Utility.RoundDown(D["KOF020_T_1_1_1"].C / 3, 2);

				// Ｈ１８　第２期・第３期  期別金額の合計額が税額よりも多くならないように
				if (D["KOF020_T_1_1_1"].C < 150000)
				{
					// Below 150000 the annual tax gives no second or third period amount, just as
					// the first period is zero.
					D["KOF020_T_1_1_3"].C = 0;
				}
				else
				{
					// When the first period is zeroed by the collection flag, the tax is split
					// into halves instead of thirds. For example, 300000 gives 150000 per half
					// instead of 100000 per third.
					if (choshu != 0 && D["KKIHON_T_1_24_1"].I == 0)
					{
						D["KOF020_T_1_1_3"].C = Utility.RoundDown(D["KOF020_T_1_1_1"].C / 2, 2);
					}
					else
					{
						D["KOF020_T_1_1_3"].C = Utility.RoundDown(D["KOF020_T_1_1_1"].C / 3, 2);
					}
				}

				// 特別徴収の有無
				D["KOF020_T_2_1_1"].S = D["KOA021_T_2_1_6"].C == 0 ? "" : "特別徴収";
				// 徴収開始期
				switch (D["KOF020_T_2_1_1"].S)
				{
					case "特別徴収":
						// Only this case and the default can follow from the assignment just
						// above.
						D["KOF020_T_2_2_1"].S = "第１期";
						break;
					case "普通徴収":
						D["KOF020_T_2_2_1"].S = "普通徴収税額";
						break;
					default:
						D["KOF020_T_2_2_1"].S = "";
						break;
				}
				// The second-period label is set only for special collection.
				D["KOF020_T_2_2_2"].S = D["KOF020_T_2_1_1"].S == "特別徴収" ? "第２期以降" : "";

				// 徴収方法
				D["KOF020_T_2_2_5"].S = D["KOF020_T_2_1_1"].S == "特別徴収" ? (D["KOA025_T_4_2_1"].S != "" ? D["KOA025_T_4_2_1"].S : "特別徴収") : "普通徴収";
				// 徴収する金額
				decimal choshuKingaku = D["KOF020_T_2_2_5"].S == "普通徴収" ? D["KODE09_T_3_8_1"].C : (kaime == 2 ? D["KODE09_T_3_8_0"].C : D["KODE09_T_3_8_1"].C + D["KODE09_T_3_8_3"].C);
				// 期別税額
				switch (D["KOF020_T_2_1_1"].S)
				{
					case "特別徴収":
						// The eleven monthly slots get the divided amount and the first slot takes
						// the rest. So the first slot plus eleven of the others always adds back
						// to choshuKingaku, whatever RoundDown dropped.
						D["KOF020_T_2_3_2"].C = Utility.RoundDown(choshuKingaku / 12, 2);
						D["KOF020_T_2_3_1"].C = choshuKingaku - D["KOF020_T_2_3_2"].C * 11;
						break;
					case "普通徴収":
						// Under ordinary collection the whole KODE09_T_3_8_1 amount goes into the
						// first slot and the monthly slots stay zero.
						D["KOF020_T_2_3_1"].C = D["KODE09_T_3_8_1"].C;
						D["KOF020_T_2_3_2"].C = 0;
						break;
					default:
						D["KOF020_T_2_3_1"].C = 0;
						D["KOF020_T_2_3_2"].C = 0;
						break;
				}

				// 第３期・第４期  期別金額の合計額が税額よりも多くならないように
				if (kaime == 2)
				{
					// When kaime is 2 there are no third or fourth period amounts.
					D["KOF020_T_2_3_3"].C = 0;
					D["KOF020_T_2_3_4"].C = 0;
				}
				else
				{
					// The fourth period gets two rounded quarters and the third gets the rest, so
					// the two always add back to KODE09_T_3_8_2.
					D["KOF020_T_2_3_4"].C = Utility.RoundDown(D["KODE09_T_3_8_2"].C / 4, 2)*2;
					D["KOF020_T_2_3_3"].C = D["KODE09_T_3_8_2"].C - D["KOF020_T_2_3_4"].C;
				}

				// 期別税額(５期以降)
				D["KOF020_T_2_3_5"].C = D["KOF020_T_2_2_5"].S == "普通徴収" ? (kaime == 2 ? D["KODE09_T_3_8_2"].C + D["KODE09_T_3_8_3"].C : D["KODE09_T_3_8_3"].C) : 0;

				// 期別税額(６期以降)
				decimal K6 = D["KOF020_T_2_1_1"].S == "普通徴収" ? D["KOF020_T_2_3_5"].C + D["KOF020_T_2_3_1"].C : D["KOF020_T_2_3_5"].C;
				// betsu23 plus three times betsu24 always equals KODE09_T_3_8_2. betsu24 takes the
				// rounded quarter and betsu23 takes the remainder.
				decimal betsu23 = D["KODE09_T_3_8_2"].C - Utility.RoundDown(D["KODE09_T_3_8_2"].C / 4, 2) * 3;
				decimal betsu24 = Utility.RoundDown(D["KODE09_T_3_8_2"].C / 4, 2);
				if (kaime == 2)
				{
					// The sixth period takes whatever is left of K6 after three rounded quarters,
					// so the sixth plus three equal quarters add back to K6.
					D["KOF020_T_2_3_6"].C = K6 - Utility.RoundDown(K6 / 4, 3) * 3;
					D["KOF020_T_2_3_7"].C = Utility.RoundDown(K6 / 4, 3);
				}
				else
				{
					// KOF020_T_2_2_3 is read here but never assigned in this method. When it is
					// "普通徴収", the quarter shares of KODE09_T_3_8_2 are added on top of the K6
					// split.
					if (D["KOF020_T_2_2_3"].S == "普通徴収")
					{
						D["KOF020_T_2_3_6"].C = K6 - Utility.RoundDown(K6 / 4, 3) * 3 + betsu23;
						D["KOF020_T_2_3_7"].C = Utility.RoundDown(K6 / 4, 3) + betsu24;
					}
					else
					{
						D["KOF020_T_2_3_6"].C = K6 - Utility.RoundDown(K6 / 4, 3) * 3;
						D["KOF020_T_2_3_7"].C = Utility.RoundDown(K6 / 4, 3);
					}
				}

				// 期別税額(７期以降)
				D["KOF020_T_2_3_8"].C =
					kaime == 2 ? Utility.RoundDown(K6 / 4, 3) :
						(D["KOF020_T_2_2_4"].S == "普通徴収" ? Utility.RoundDown(K6 / 4, 3) + betsu24 : Utility.RoundDown(K6 / 4, 3));
				// The ninth period always repeats the eighth, matching the three equal K6 / 4
				// quarters above.
				D["KOF020_T_2_3_9"].C = D["KOF020_T_2_3_8"].C;

				// 介護保険料
				D["KOF020_T_3_1_1"].C = D["KOF010_T_2_3_14"].C; //所得割額
				// The premium is the income-based amount times KOF020_T_3_1_2 divided by 100,
				// passed through RoundDown.
				decimal kaigoHokenryo = Utility.RoundDown(D["KOF020_T_3_1_1"].C * D["KOF020_T_3_1_2"].C / 100, 2);
				// A premium of 10000 or less gets no relief. For 30000, the value 15000 is passed
				// to RoundDown.
				D["KOF020_T_3_1_4"].C = kaigoHokenryo <= 10000 ? 0 : Utility.RoundDown(kaigoHokenryo / 2, 3); //負担軽減額
				// The initial amount is what remains after the relief, so the two always add back
				// to kaigoHokenryo.
				D["KOF020_T_3_1_3"].C = kaigoHokenryo - D["KOF020_T_3_1_4"].C; //特徴初期

				// 税抜・税込を分けて計算
				D["KOF020_T_4_2_1"].C = D["KOF020_T_4_2_2"].C != 0 ? 0 : D["KOA025_T_6_3_2"].C == 0 ? (choshu != 0 ? D["KOA025_T_6_1_16"].C : D["KOA013_T_1_1_13"].C) : (choshu != 0 ? D["KOA025_T_6_3_1"].C : D["KOA013_T_3_1_1"].C);
				// With choshu nonzero this takes the KOA025 value, and otherwise the KOA013 value.
				D["KOF020_T_4_2_3"].C = choshu == 0 ? D["KOA013_T_3_1_2"].C : D["KOA025_T_6_3_2"].C;
				D["KOF020_T_4_2_5"].C = D["KOF020_T_1_1_2"].C;
				D["KOF020_T_4_2_9"].C = D["KOF020_T_1_1_3"].C;

				// Row 4_3 copies the sixth to ninth period amounts into columns 4, 6, 8 and 11.
				D["KOF020_T_4_3_4"].C = D["KOF020_T_2_3_6"].C;
				D["KOF020_T_4_3_6"].C = D["KOF020_T_2_3_7"].C;
				D["KOF020_T_4_3_8"].C = D["KOF020_T_2_3_8"].C;
				D["KOF020_T_4_3_11"].C = D["KOF020_T_2_3_9"].C;

				// The first slot appears only under special collection, and the monthly slots
				// copied below are zero in the other cases.
				D["KOF020_T_4_4_4"].C = D["KOF020_T_2_1_1"].S == "特別徴収" ? D["KOF020_T_2_3_1"].C : 0;
				// i runs from 0 to 10, so the loop fills columns 5 through 15. Row 4_4 then totals
				// T_2_3_1 plus eleven T_2_3_2, which equals choshuKingaku under special
				// collection.
				for (int i = 0; i < 11; i++)
				{
					D["KOF020_T_4_4_" + System.Convert.ToString(i + 5)].C = D["KOF020_T_2_3_2"].C;
				}
				// Row 4_5 holds the initial amount and the relief, so its total equals
				// kaigoHokenryo.
				D["KOF020_T_4_5_6"].C = D["KOF020_T_3_1_3"].C;
				D["KOF020_T_4_5_9"].C = D["KOF020_T_3_1_4"].C;

				// 各期情報
				// 第１期
				D["KOF020_T_4_2_16"].C = D["KOF020_T_4_2_1"].C + D["KOF020_T_4_2_2"].C + D["KOF020_T_4_2_3"].C + D["KOF020_T_4_2_5"].C + D["KOF020_T_4_2_9"].C;
				// 第２期
				D["KOF020_T_4_3_16"].C = D["KOF020_T_4_3_4"].C + D["KOF020_T_4_3_6"].C + D["KOF020_T_4_3_8"].C + D["KOF020_T_4_3_11"].C;
				// 特別徴収
				D["KOF020_T_4_4_16"].C = D["KOF020_T_4_4_4"].C + D["KOF020_T_4_4_5"].C + D["KOF020_T_4_4_6"].C + D["KOF020_T_4_4_7"].C + D["KOF020_T_4_4_8"].C + D["KOF020_T_4_4_9"].C + D["KOF020_T_4_4_10"].C + D["KOF020_T_4_4_11"].C + D["KOF020_T_4_4_12"].C + D["KOF020_T_4_4_13"].C + D["KOF020_T_4_4_14"].C + D["KOF020_T_4_4_15"].C;
				// 介護保険料
				D["KOF020_T_4_5_16"].C = D["KOF020_T_4_5_6"].C + D["KOF020_T_4_5_9"].C;
				// 普通徴収
				D["KOF020_T_4_6_16"].C = D["KOF020_T_4_6_1"].C + D["KOF020_T_4_6_2"].C + D["KOF020_T_4_6_3"].C + D["KOF020_T_4_6_4"].C + D["KOF020_T_4_6_5"].C + D["KOF020_T_4_6_6"].C + D["KOF020_T_4_6_7"].C + D["KOF020_T_4_6_8"].C + D["KOF020_T_4_6_9"].C + D["KOF020_T_4_6_10"].C + D["KOF020_T_4_6_11"].C + D["KOF020_T_4_6_12"].C + D["KOF020_T_4_6_13"].C + D["KOF020_T_4_6_14"].C + D["KOF020_T_4_6_15"].C;
				// 総計
				D["KOF020_T_4_7_16"].C = D["KOF020_T_4_7_1"].C + D["KOF020_T_4_7_2"].C + D["KOF020_T_4_7_3"].C + D["KOF020_T_4_7_4"].C + D["KOF020_T_4_7_5"].C + D["KOF020_T_4_7_6"].C + D["KOF020_T_4_7_7"].C + D["KOF020_T_4_7_8"].C + D["KOF020_T_4_7_9"].C + D["KOF020_T_4_7_10"].C + D["KOF020_T_4_7_11"].C + D["KOF020_T_4_7_12"].C + D["KOF020_T_4_7_13"].C + D["KOF020_T_4_7_14"].C + D["KOF020_T_4_7_15"].C;

				// 各項目税情報
				D["KOF020_T_4_1_1"].C = D["KOF020_T_4_2_1"].C + D["KOF020_T_4_6_1"].C + D["KOF020_T_4_7_1"].C;
				// Each column total adds only the rows that have a cell in that column. Rows 4_6
				// and 4_7 are read here but never written.
				D["KOF020_T_4_1_2"].C = D["KOF020_T_4_2_2"].C + D["KOF020_T_4_6_2"].C + D["KOF020_T_4_7_2"].C;
				D["KOF020_T_4_1_3"].C = D["KOF020_T_4_2_3"].C + D["KOF020_T_4_6_3"].C + D["KOF020_T_4_7_3"].C;
				D["KOF020_T_4_1_4"].C = D["KOF020_T_4_3_4"].C + D["KOF020_T_4_4_4"].C + D["KOF020_T_4_6_4"].C + D["KOF020_T_4_7_4"].C;
				D["KOF020_T_4_1_5"].C = D["KOF020_T_4_2_5"].C + D["KOF020_T_4_4_5"].C + D["KOF020_T_4_6_5"].C + D["KOF020_T_4_7_5"].C;
				D["KOF020_T_4_1_6"].C = D["KOF020_T_4_3_6"].C + D["KOF020_T_4_4_6"].C + D["KOF020_T_4_5_6"].C + D["KOF020_T_4_6_6"].C + D["KOF020_T_4_7_6"].C;
				D["KOF020_T_4_1_7"].C = D["KOF020_T_4_4_7"].C + D["KOF020_T_4_6_7"].C + D["KOF020_T_4_7_7"].C;
				D["KOF020_T_4_1_8"].C = D["KOF020_T_4_3_8"].C + D["KOF020_T_4_4_8"].C + D["KOF020_T_4_6_8"].C + D["KOF020_T_4_7_8"].C;
				D["KOF020_T_4_1_9"].C = D["KOF020_T_4_2_9"].C + D["KOF020_T_4_4_9"].C + D["KOF020_T_4_5_9"].C + D["KOF020_T_4_6_9"].C + D["KOF020_T_4_7_9"].C;
				D["KOF020_T_4_1_10"].C = D["KOF020_T_4_4_10"].C + D["KOF020_T_4_6_10"].C + D["KOF020_T_4_7_10"].C;
				D["KOF020_T_4_1_11"].C = D["KOF020_T_4_3_11"].C + D["KOF020_T_4_4_11"].C + D["KOF020_T_4_6_11"].C + D["KOF020_T_4_7_11"].C;
				D["KOF020_T_4_1_12"].C = D["KOF020_T_4_4_12"].C + D["KOF020_T_4_6_12"].C + D["KOF020_T_4_7_12"].C;
				D["KOF020_T_4_1_13"].C = D["KOF020_T_4_4_13"].C + D["KOF020_T_4_6_13"].C + D["KOF020_T_4_7_13"].C;
				D["KOF020_T_4_1_14"].C = D["KOF020_T_4_4_14"].C + D["KOF020_T_4_6_14"].C + D["KOF020_T_4_7_14"].C;
				D["KOF020_T_4_1_15"].C = D["KOF020_T_4_4_15"].C + D["KOF020_T_4_6_15"].C + D["KOF020_T_4_7_15"].C;
				// Every cell that feeds a row total also appears in exactly one column total. So
				// this grand total equals the sum of the six row totals in column 16.
				D["KOF020_T_4_1_16"].C = D["KOF020_T_4_1_1"].C + D["KOF020_T_4_1_2"].C + D["KOF020_T_4_1_3"].C + D["KOF020_T_4_1_4"].C + D["KOF020_T_4_1_5"].C + D["KOF020_T_4_1_6"].C + D["KOF020_T_4_1_7"].C + D["KOF020_T_4_1_8"].C + D["KOF020_T_4_1_9"].C + D["KOF020_T_4_1_10"].C + D["KOF020_T_4_1_11"].C + D["KOF020_T_4_1_12"].C + D["KOF020_T_4_1_13"].C + D["KOF020_T_4_1_14"].C + D["KOF020_T_4_1_15"].C;

			}
			catch (System.Exception ex)
			{
				// The original exception is kept as the inner exception of the LambdaException.
				throw new LambdaException("KOF020 Calc Error", ex);
			}
		}

		#endregion
	}
}
