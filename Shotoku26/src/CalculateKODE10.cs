/*
 * Copies HSZ900_T_5_1_2 into KODE10_T_1_0_2, then fills a KODE10 grid of 15 rows by 11 columns
 * from the HSZ90013 rows whose C13 equals KODE10_T_1_0_1, sorted by VIEWIDX. Any failure is
 * rethrown as a LambdaException.
 */
namespace Hand.Fendevio.Shotoku26 {

	internal class CalculateKODE10 : Lambda.ICalculate {

		public string FormName { get { return "KODE10"; } }

		public void Calculate(Lambda.DataManager D, System.EventArgs eventArgs_) {
			try {
				// This runs first because the fill condition below reads KODE10_T_1_0_2.
				D["KODE10_T_1_0_2"].I = D["HSZ900_T_5_1_2"].I;
				System.Data.DataRow[] dra10=D.T.Tables["HSZ90013"].Select("C13 = '" + D["KODE10_T_1_0_1"].I + "'", "VIEWIDX");
				string addcol = "";

				for (int i = 1; i <= 15 ; ++i) {

					for (int j = 1; j <= 11; ++j) {
						try {
							switch (j) {
							// Grid column 1 takes C12, and columns 2 to 11 take C1 to C10.
							case 1:	addcol = "C12"; break;
							case 2: addcol = "C1"; break;
							case 3: addcol = "C2"; break;
							case 4: addcol = "C3"; break;
							case 5: addcol = "C4"; break;
							case 6: addcol = "C5"; break;
							case 7: addcol = "C6"; break;
							case 8: addcol = "C7"; break;
							case 9: addcol = "C8"; break;
							case 10: addcol = "C9"; break;
							case 11: addcol = "C10"; break;
							}

							// A cell is blanked when row i has no match or the key is below 1 or
							// above KODE10_T_1_0_2. With 3 matches, rows 4 to 15 are blank.
							D[string.Format("KODE10_T_1_{0}_{1}", j, i)].S = ((i <= dra10.Length) && (D["KODE10_T_1_0_1"].I >= 1) && (D["KODE10_T_1_0_2"].I >= D["KODE10_T_1_0_1"].I)) ? System.Convert.ToString(dra10[i - 1][addcol]) : "";
						} catch (System.Exception ex) {
							throw new Lambda.LambdaException("KODE10 Calc Error", ex);
						}
					}
				}
			} catch (System.Exception ex) {
				throw new Lambda.LambdaException("KODE10 Calc Error", ex);
			}
		}
	}
}
