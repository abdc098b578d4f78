/*
 * Calculate derives KKIHON fields from the entered birthdays and settings. A first pass over
 * dependent columns 3 to 2 + KKIHON_FUYOSINZOKU_COUNT makes the category field required, and marks
 * it 老親等, for those born on or before Showa 20-1-1. SetKubun and SetHuyouKubun then clear or
 * adjust categories. Next come the address codes, the mailing address copy, the taxpayer and
 * spouse fields, and a second pass that gives other dependents 年少, 特定 or 一般. The order matters:
 * the second pass keeps the older dependents' categories from the first pass, and the final loop
 * turns each category into a deduction amount and a total.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26 {
  /// <summary>
  /// KKIHON の自動計算のクラスです。
  /// </summary>
  public class CalculateKKIHON : ICalculate {
    #region ICalculate メンバ

    public string FormName {
      get { return "KKIHON"; }
    }

    public void Calculate(DataManager D, EventArgs eventArgs_) {
      // The starting value is replaced for every column inside the first loop.
      Hand.Fendevio.Lambda.FieldAttribute 老親等Result = Hand.Fendevio.Lambda.FieldAttribute.Indispensable;
      try {
        // Cut-off date shared by the dependents' 老親等 check and the spouse's 老人 check.
        DateTime pDate = Utility.WarekiToDateTime("昭和", "20", "1", "1");

        //被扶養者の年月日が未入力の場合、必須属性を解除
        for (int i = 3;
            i < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; i++) {
          // Columns 3 onward hold dependents; column 1 holds the taxpayer's own birthday and
          // column 2 the spouse's.
          string era = D["KKIHON_T_2_3_" + Convert.ToString(i)].S;
          string yy = D["KKIHON_T_2_4_" + Convert.ToString(i)].S;
          string mm = D["KKIHON_T_2_5_" + Convert.ToString(i)].S;
          string dd = D["KKIHON_T_2_6_" + Convert.ToString(i)].S;
          老親等Result = Hand.Fendevio.Lambda.FieldAttribute.None;
          // Any blank part, or a "0" year, month or day, counts as an unknown birthday and leaves
          // the field optional.
          if (string.IsNullOrEmpty(era) || string.IsNullOrEmpty(yy) || string.IsNullOrEmpty(mm) || string.IsNullOrEmpty(dd)
            || yy == "0" || mm == "0" || dd == "0") {
            老親等Result = Hand.Fendevio.Lambda.FieldAttribute.None;
          } else {
            // A birthday that Utility.WarekiToDateTime cannot convert is also treated as unknown.
            try {
              DateTime date = Utility.WarekiToDateTime(era, yy, mm, dd);
              老親等Result = date <= pDate ? Hand.Fendevio.Lambda.FieldAttribute.Indispensable : Hand.Fendevio.Lambda.FieldAttribute.None;
            } catch (Exception) {
              老親等Result = Hand.Fendevio.Lambda.FieldAttribute.None;
            }
          }

          // Sets the field's attribute, which marks it required or not, rather than its value.
          D["KKIHON_T_2_8_" + Convert.ToString(i)].A = 老親等Result;

          // A category that is already "老人" is kept; any other value on a required field becomes
          // "老親等".
          if (老親等Result == Hand.Fendevio.Lambda.FieldAttribute.Indispensable && D["KKIHON_T_2_8_" + Convert.ToString(i)].S != "老人") {
            D["KKIHON_T_2_8_" + Convert.ToString(i)].SS = "老親等";
          }
        }
        // Clears T_2_9_2 when the amount in T_2_10_2 is above 380000.
        if (D["KKIHON_T_2_10_2"].I > 380000) {
          D["KKIHON_T_2_9_2"].SS = string.Empty;
        }

        // ************************************************************************
        // 基礎控除区分
        SetKubun(D);

        // 扶養控除区分
        SetHuyouKubun(D);

        // 減価連動
        D["KKIHON_T_1_3_2"].SS = D["KKIHON_T_1_3_3"].S != "" || D["KKIHON_T_1_3_4"].S != ""
                                 || D["KKIHON_T_1_3_5"].S != "" ? "減価連動" : "";

        // The 損失震災 kind is stored as "3"; any other kind is copied as entered.
        if (D["X_KKIHON_T_1_22_1"].I == (int)Table_KKIHON.SinkokuKind.損失震災) {
          D["KKIHON_T_1_22_1"].SS = "3";
        } else {
          D["KKIHON_T_1_22_1"].SS = D["X_KKIHON_T_1_22_1"].S;
        }
        D["KKIHON_T_1_23_1"].SS = D["X_KKIHON_T_1_23_1"].S;

        // ******************************************************
        // 住所のコード部分を取り出す
        string[] cd_split = D["KKIHON_T_1_5_3"].S.Split(new char[] { '：' });
        // string.Split always returns at least one element, so the code is the text before the
        // first full-width colon, or the whole text if it has none: "123：abc" gives "123".
        D["KKIHON_T_1_5_4"].SS = cd_split.Length > 0 ? cd_split[0] : "";

        cd_split = D["KKIHON_T_1_9_3"].S.Split(new char[] { '：' });
        D["KKIHON_T_1_9_4"].SS = cd_split.Length > 0 ? cd_split[0] : "";

        cd_split = D["KKIHON_T_1_12_3"].S.Split(new char[] { '：' });
        D["KKIHON_T_1_12_4"].SS = cd_split.Length > 0 ? cd_split[0] : "";

        // The X_ taxpayer address, code and phone come from one of two blocks: the T_1_4/5/7
        // fields for "住所地で申告", and the T_1_8/9/11 fields for anything else.
        if (D["KKIHON_T_1_2_2"].S == "住所地で申告") {
          D["X_NOZEISHAZIPzip1"].SS = D["KKIHON_T_1_4_1"].S;
          D["X_NOZEISHAZIPzip2"].SS = D["KKIHON_T_1_4_2"].S;
          D["X_NOZEISHAADR"].SS = D["KKIHON_T_1_5_1"].S;
          D["X_NOZEISHAADRCODE"].SS = D["KKIHON_T_1_5_4"].S;
          D["X_NOZEISHATELtel1"].SS = D["KKIHON_T_1_7_1"].S;
          D["X_NOZEISHATELtel2"].SS = D["KKIHON_T_1_7_2"].S;
          D["X_NOZEISHATELtel3"].SS = D["KKIHON_T_1_7_3"].S;
        } else {
          D["X_NOZEISHAZIPzip1"].SS = D["KKIHON_T_1_8_1"].S;
          D["X_NOZEISHAZIPzip2"].SS = D["KKIHON_T_1_8_2"].S;
          D["X_NOZEISHAADR"].SS = D["KKIHON_T_1_9_1"].S;
          D["X_NOZEISHAADRCODE"].SS = D["KKIHON_T_1_9_4"].S;
          D["X_NOZEISHATELtel1"].SS = D["KKIHON_T_1_11_1"].S;
          D["X_NOZEISHATELtel2"].SS = D["KKIHON_T_1_11_2"].S;
          D["X_NOZEISHATELtel3"].SS = D["KKIHON_T_1_11_3"].S;
        }
        D["X_ICHIGATSUIPPIADR"].SS = D["KKIHON_T_1_12_1"].S;
        D["X_ICHIGATSUIPPIADRCODE"].SS = D["KKIHON_T_1_12_4"].S;

        // T_1_21_2 becomes "1" only for "確定"; every other value, including empty, becomes "2".
        D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(D["KKIHON_T_1_21_1"].S);
        D["KKIHON_T_1_21_2"].SS = D["KKIHON_T_1_21_1"].S == "確定" ? "1" : "2";

        // 2016.10.18 印刷用第1表と第10表が使われなくなったが、PDFデータの生成には必要になる。
        // PDFデータ生成時に自動計算が行われないためここで設定しておく
        D["KKIHON_T_2_1_1"].SS = D["X_NOZEISHANM"].S;
        // The taxpayer's birthday is copied into column 1 so it can be checked below.
        D["KKIHON_T_2_3_1"].SS = D["X_BIRTHDAYera"].S;
        D["KKIHON_T_2_4_1"].SS = D["X_BIRTHDAYyy"].S;
        D["KKIHON_T_2_5_1"].SS = D["X_BIRTHDAYmm"].S;
        D["KKIHON_T_2_6_1"].SS = D["X_BIRTHDAYdd"].S;

        // 納税者の基礎控除区分
        string era1 = D["KKIHON_T_2_3_1"].S;
        string yy1 = D["KKIHON_T_2_4_1"].S;
        string mm1 = D["KKIHON_T_2_5_1"].S;
        string dd1 = D["KKIHON_T_2_6_1"].S;
        // A taxpayer born on or before Showa 25-4-2 gets "1" and a later birthday gets "2"; a
        // missing or unconvertible birthday gets "0".
        if (string.IsNullOrEmpty(era1) || string.IsNullOrEmpty(yy1) || string.IsNullOrEmpty(mm1) || string.IsNullOrEmpty(dd1)
          || yy1 == "0" || mm1 == "0" || dd1 == "0") {
          D["KKIHON_T_2_7_1"].SS = "0";
        } else {
          try {
            DateTime date1 = Utility.WarekiToDateTime(era1, yy1, mm1, dd1);
            if (date1 <= Utility.WarekiToDateTime("昭和", "25", "4", "2")) {
              D["KKIHON_T_2_7_1"].SS = "1";
            } else {
              D["KKIHON_T_2_7_1"].SS = "2";
            }
          } catch (Exception) {
            D["KKIHON_T_2_7_1"].SS = "0";
          }
        }

        // 配偶者の老人控除対象区分
        string era2 = D["KKIHON_T_2_3_2"].S;
        string yy2 = D["KKIHON_T_2_4_2"].S;
        string mm2 = D["KKIHON_T_2_5_2"].S;
        string dd2 = D["KKIHON_T_2_6_2"].S;
        // A spouse born on or before Showa 20-1-1 is "老人", one born later is "一般", and a missing
        // or invalid birthday clears the field.
        if (string.IsNullOrEmpty(era2) || string.IsNullOrEmpty(yy2) || string.IsNullOrEmpty(mm2) || string.IsNullOrEmpty(dd2)
          || yy2 == "0" || mm2 == "0" || dd2 == "0") {
          D["KKIHON_T_2_8_2"].SS = string.Empty;
        } else {
          try {
            DateTime date2 = Utility.WarekiToDateTime(era2, yy2, mm2, dd2);
            if (date2 <= pDate) {
              D["KKIHON_T_2_8_2"].SS = "老人";
            } else {
              D["KKIHON_T_2_8_2"].SS = "一般";
            }
          } catch (Exception) {
            D["KKIHON_T_2_8_2"].SS = string.Empty;
          }
        }

        // 被扶養者の区分
        DateTime 特定 = Utility.WarekiToDateTime("平成", "4", "1", "2");
        DateTime 特定終了 = Utility.WarekiToDateTime("平成", "8", "1", "1");
        DateTime 年少 = Utility.WarekiToDateTime("平成", "11", "1", "2");
        // Runs after SetHuyouKubun and overwrites categories for younger dependents. Dependents
        // born on or before Showa 20-1-1 match no branch, so their 老人 or 老親等 category stays as set
        // earlier.
        for (int i = 3;
            i < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; i++) {
          string era = D["KKIHON_T_2_3_" + Convert.ToString(i)].S;
          string yy = D["KKIHON_T_2_4_" + Convert.ToString(i)].S;
          string mm = D["KKIHON_T_2_5_" + Convert.ToString(i)].S;
          string dd = D["KKIHON_T_2_6_" + Convert.ToString(i)].S;
          if (string.IsNullOrEmpty(era) || string.IsNullOrEmpty(yy) || string.IsNullOrEmpty(mm) || string.IsNullOrEmpty(dd)
            || yy == "0" || mm == "0" || dd == "0") {
            D["KKIHON_T_2_8_" + Convert.ToString(i)].SS = string.Empty;
          } else {
            try {
              DateTime date = Utility.WarekiToDateTime(era, yy, mm, dd);
              // Dependents born on or after Heisei 11-1-2 are 年少. Those born from Heisei 4-1-2
              // through Heisei 8-1-1, both dates included, are 特定. Those born on or before Showa
              // 20-1-1 keep the 老人/老親等 category of the first loop. Everyone else is 一般.
              if (date >= 年少) {
                D["KKIHON_T_2_8_" + Convert.ToString(i)].S = "年少";
              } else if (特定終了 >= date && date >= 特定) {
                D["KKIHON_T_2_8_" + Convert.ToString(i)].S = "特定";
              } else if (date > pDate) {
                D["KKIHON_T_2_8_" + Convert.ToString(i)].S = "一般";
              }
            } catch (Exception) {
              D["KKIHON_T_2_8_" + Convert.ToString(i)].SS = string.Empty;
            }
          }
        }

        // 被扶養者の控除金額
        for (int i = 0; i < Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; i++) {
          // A category outside the switch, such as empty, leaves the deduction at 0.
          decimal 控除額 = 0M;
          switch (D["KKIHON_T_2_8_" + Convert.ToString(3 + i)].S) {
            case "一般":
              控除額 = 380000M;
              break;
            case "特定":
              控除額 = 630000M;
              break;
            case "老人":
              控除額 = 480000M;
              break;
            case "老親等":
              控除額 = 580000M;
              break;
            case "年少":
              控除額 = 0M;
              break;
          }
          // Deductions are written to columns 3 onward, in the same order as the categories.
          D["KKIHON_T_2_10_" + Convert.ToString(3 + i)].C = 控除額;
        }

        // 被扶養者の合計欄に控除合計を書き出す
        D["KKIHON_T_2_10_13"].C = 0M;
        // Example: two "一般" and one "特定" give 380000 × 2 + 630000 = 1390000.
        for (int i = 3; i < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; i++) {
          D["KKIHON_T_2_10_13"].C += D["KKIHON_T_2_10_" + Convert.ToString(i)].C;
        }
      } catch (Exception e) {
        // Any failure in the steps above is rethrown as LambdaException with this message.
        throw new LambdaException("KKIHON Calc Error", e);
      }
    }

    /// <summary>
    /// 配偶者・被扶養者の生年月日が未入力の場合、区分をクリアする
    /// </summary>
    /// <param name="D"></param>
    public static void SetKubun(DataManager D) {
      // Starts at column 2, so the spouse is included. A zero year, month or day makes the product
      // zero; together with a blank era, this clears T_2_7 and T_2_9 for that column.
      for (int jj = 2;
        jj < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; jj++) {
        string era = D["KKIHON_T_2_3_" + Convert.ToString(jj)].S;
        int yy = D["KKIHON_T_2_4_" + Convert.ToString(jj)].I;
        int mm = D["KKIHON_T_2_5_" + Convert.ToString(jj)].I;
        int dd = D["KKIHON_T_2_6_" + Convert.ToString(jj)].I;
        if (string.IsNullOrEmpty(era) || (yy * mm * dd == 0)) {
          D["KKIHON_T_2_7_" + Convert.ToString(jj)].SS = string.Empty;
          D["KKIHON_T_2_9_" + Convert.ToString(jj)].SS = string.Empty;
        }
      }
    }

    /// <summary>
    /// Changes "老親等" to "老人" for every dependent column whose T_2_7 is empty; because it runs after
    /// SetKubun, columns that SetKubun cleared are included.
    /// </summary>
    public static void SetHuyouKubun(DataManager D) {
      for (int jj = 3;
          jj < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; jj++) {
        if (D["KKIHON_T_2_7_" + Convert.ToString(jj)].S == string.Empty
          && D["KKIHON_T_2_8_" + Convert.ToString(jj)].S == "老親等") {
          D["KKIHON_T_2_8_" + Convert.ToString(jj)].SS = "老人";
        }
      }
    }
  }
  #endregion
}
