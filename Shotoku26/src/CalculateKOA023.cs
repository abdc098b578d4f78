/*
 * Stores the total of eight KOA021 cells in one KOA023 cell through the shared DataManager, and
 * reports any failure as a LambdaException.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26 {
    public class CalculateKOA023:ICalculate {

        public string FormName {
            get { return "KOA023"; }
        }

        public void Calculate(
            DataManager D,
            EventArgs eventArgs_
            ) {

            try {
                D["KOA023_T_1_1_9"].C = D["KOA021_T_2_6_1"].C + D["KOA021_T_2_6_2"].C + D["KOA021_T_2_6_3"].C + D["KOA021_T_2_6_4"].C + D["KOA021_T_2_6_5"].C + D["KOA021_T_2_6_6"].C + D["KOA021_T_2_6_7"].C + D["KOA021_T_2_6_8"].C;

            } catch (Exception e) {
                // Keeps the caught exception as the inner exception, so callers can see that this
                // form failed and what the underlying error was.
                throw new LambdaException("KOA023 Calc Error", e);
            }

        }

    }

}
