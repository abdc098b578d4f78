/*
 * Copies the string value of field X_NOZEISHANM into DKIHON_T_1_1_1 each time the DKIHON form is
 * calculated.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26 {
  /// <summary>
  /// DKIHON の自動計算のクラスです。
  /// </summary>
  public class CalculateDKIHON : ICalculate {

    #region ICalculate メンバ

    public string FormName {
      get { return "DKIHON"; }
    }

    public void Calculate(DataManager D, EventArgs eventArgs_) {
      D["DKIHON_T_1_1_1"].S = D["X_NOZEISHANM"].S;
    }
    #endregion
  }
}
