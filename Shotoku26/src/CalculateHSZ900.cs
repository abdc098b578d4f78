/*
 * Calculate first reads the twelve list tables HSZ9001 to HSZ90012 in VIEWIDX order and sums each
 * table's C8 amounts. It also spreads table 12's amounts over eleven allocation slots according to
 * each row's C1 kind, and flags every table that has two or more non-zero rows. These totals,
 * allocations and flags go into the T_3 summary fields, and are then copied into the T_1 fields
 * along with a grand total. CalculateDB13 runs last, because it reads the T_3_{i}_1 totals and
 * T_3_{i}_2 flags. It rebuilds detail table HSZ90013 in pages of 15 rows, adding subtotal rows,
 * and writes the overall total, the page count and the amount beyond page 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26{
  /// <summary>
  /// HSZ900 の自動計算のクラスです。
  /// </summary>
  class CalculateHSZ900 : Hand.Fendevio.Lambda.ICalculate {
    #region 明細区分定数
    /// <summary>
    /// Twelve labels, indexed by list table number minus one; CalculateDB13 uses them as category
    /// names and inside subtotal captions.
    /// </summary>
    static readonly string[] MEISAI_KUBUN = new string[] { "土地", "建物", "山林", "現金",
      "預貯金", "有価証券", "貸付金", "未収入金", "書画骨とう", "貴金属類", "家庭用動産", "その他の財産" };
    #endregion

    #region ICalculate メンバ

    public string FormName {
      get { return "HSZ900"; }
    }

    public void Calculate(DataManager D, EventArgs eventArgs_) {
      try {
        // Gets "○" only when MenuUtility.IsFormSelected returns true for KOB050/KEISAN, and an
        // empty string otherwise.
        D["HSZ900_T_0_1_1"].S = MenuUtility.IsFormSelected(D, "KOB050", "KEISAN") ? "○" : "";

        // Slots 0–9 follow the indexes returned by Getその他の財産価額合計Index; slot 10 collects table 12
        // kinds that match none of them.
        decimal[] アロケーション額配列 = new decimal[11]; // 財産の種類に応じたアロケーション額の配列
        decimal[] 財産計配列 = new decimal[12];
        bool[] 表示行超過配列 = new bool[12];  // 2行以上あるかどうか

        /////////////////////////////////////////
        // 計算書の作成
        // 財産の種類に応じて金額を集計する
        for (int page = 1; page <= 12; page++) {
          int 内容点数 = 0;     // 金額のある行数
          // Each row must hold a decimal in C8 and strings in C1, C9 and C10; a failed cast is
          // rethrown as LambdaException by the outer catch.
          foreach (DataRow r in D.T.Tables[string.Format("HSZ900{0}", page)].Select("", "VIEWIDX")) {
            // C11 is rebuilt on every run as C9 followed directly by C10.
            r["C11"] = (string)r["C9"] + (string)r["C10"];
            財産計配列[page - 1] += (decimal)r["C8"];    // 各表ごとに財産再計を集計する
            if (page == 12) {                                       // 表12からその他の財産価額合計を集計する
              // Only table 12 rows are allocated, so slots stay zero when table 12 is empty.
              アロケーション額配列[this.Getその他の財産価額合計Index((string)r["C1"], D)] += (decimal)r["C8"];
            }
            // Rows whose C8 is zero are not counted, even if other columns are filled: amounts
            // 100, 0 and 50 give a count of 2.
            if ((decimal)r["C8"] != 0M)
              内容点数++;
          }
          表示行超過配列[page - 1] = 内容点数 > 1;  // 2行以上であればtrue
        }

        ////////////////////////////////////
        // 合計表に金額を書き出す
        for (int i = 1; i <= 財産計配列.Length; i++) {
          // Table totals go to T_3_1_1 through T_3_12_1, in table order.
          D[string.Format("HSZ900_T_3_{0}_1", i)].C = 財産計配列[i - 1];
        }
        for (int i = 0; i < アロケーション額配列.Length; i++) {
          // Slot i lands in T_3_12_{i+11}: slot 0 goes to T_3_12_11, and the unmatched slot 10
          // goes to T_3_12_21.
          D[string.Format("HSZ900_T_3_12_{0}", i + 11)].C = アロケーション額配列[i];
        }

        /////////////////////////////////////
        //// 財務諸表２の表全体の財産計集計
        decimal 財産計集計 = 0M;
        // Reads back the T_3_{i}_1 values written just above, so those must be filled first.
        for (int i = 1; i <= 11; i++) {
          D[string.Format("HSZ900_T_1_1_{0}", i)].C =
            D[string.Format("HSZ900_T_3_{0}_1", i)].C;     // 財産の種類に応じた一覧表の金額を「財務諸表２」へ転記する
          // This adds tables 1 to 11 only. Table 12 is counted through its allocation rows and its
          // unmatched bucket below, so it is not added twice.
          財産計集計 += D[string.Format("HSZ900_T_1_1_{0}", i)].C;
        }

        /////////////////////////////////
        // 財産の種類に応じたアロケーション金額を
        // 「財務諸表２」へ転記する
        for (int i = 1; i <= 10; i++) {
          // Example: i = 1 copies T_3_12_11 (slot 0) into T_1_3_1, and i = 10 copies T_3_12_20
          // (slot 9) into T_1_3_10.
          D[string.Format("HSZ900_T_1_3_{0}", i)].C =
            D[string.Format("HSZ900_T_3_12_{0}", i + 10)].C;
          財産計集計 += D[string.Format("HSZ900_T_1_3_{0}", i)].C;
        }
        // 種類が該当なしの金額（T_3_12_21）は転記する行が無いが、合計には含める
        財産計集計 += D["HSZ900_T_3_12_21"].C;

        // アロケーション金額の合計を求める
        D["HSZ900_T_1_3_11"].C = 財産計集計;
        ///////////////////////////////////

        //// 財務諸表２の「１　財産の明細（２ページ以上にわたる場合は次葉に記載。」チェックボックス
        for (int i = 0; i < 表示行超過配列.Length; i++) {
          // Stored as 1 or 0; CalculateDB13 reads these flags to decide whether a table gets a
          // subtotal row.
          D[string.Format("HSZ900_T_3_{0}_2", i + 1)].I = 表示行超過配列[i] ? 1 : 0;
        }
        // This call must stay after the totals and flags are written, because the detail table
        // reads both.
        this.CalculateDB13(D, eventArgs_);
      } catch (Exception e) {
        // Any failure in the steps above, including one raised inside CalculateDB13, is wrapped
        // once more with this message.
        throw new LambdaException("HSZ900 Calc Error", e);
      }
    }

    /// <summary>
    /// 財産の種類からその他の財産価額合計の添字を返す
    /// </summary>
    /// <param name="kubun_">財産の種類</param>
    /// <returns>その他の財産価額合計の添字（該当なしは10）</returns>
    private int Getその他の財産価額合計Index(string kubun_, DataManager D_) {
      // Fixed kinds map to slots 0–5 and 9. Slots 6–8 go to kinds equal to the text in T_1_2_7,
      // T_1_2_8 or T_1_2_9; if the same text is in two fields, the first field wins. An empty
      // field never matches. Anything else returns 10.
      switch (kubun_) {
        case "保険の契約に関する権利":
          return 0;
        case "株式に関する権利":
          return 1;
        case "預託金等":
          return 2;
        case "組合等に対する出資":
          return 3;
        case "信託に関する権利":
          return 4;
        case "無体財産権":
          return 5;
        case "その他の財産(上記以外)":
          return 9;
        default:  // 職権nn(自由に使って)
          if (D_["HSZ900_T_1_2_7"].S != "" && D_["HSZ900_T_1_2_7"].S == kubun_)
            return 6;
          else if (D_["HSZ900_T_1_2_8"].S != "" && D_["HSZ900_T_1_2_8"].S == kubun_)
            return 7;
          else if (D_["HSZ900_T_1_2_9"].S != "" && D_["HSZ900_T_1_2_9"].S == kubun_)
            return 8;
          else
            return 10;
      }
    }

    /// <summary>
    /// 第13表　財産の明細書（明細表１）の計算を行う
    /// </summary>
    /// <param name="D"></param>
    /// <param name="eventArgs_"></param>
    private void CalculateDB13(DataManager D, EventArgs eventArgs_) {
      // Every run clears and refills HSZ90013 from the twelve list tables, in table order and then
      // VIEWIDX order. Each copied row gets its page number from a running row counter.
      try {
        #region 宣言
        DataTable dt13明細 = D.T.Tables["HSZ90013"];
        // Clearing first means repeated calculations rebuild the detail table instead of appending
        // to it.
        dt13明細.Rows.Clear();  // データテーブルの行をクリア

        DataTable dtSource;     // ソースの一覧表
        List<string> 一覧表Columns = new List<string>();
        bool dataEmpty;
        int rowCount = 0;    // 明細の行数
        // Page size used both for each row's page number and for the final page count.
        int rowMax = 15;    // 第13表の１ページの最大行数
        decimal 財産計金額 = 0M;    // 一覧表の財産計金額
        // Sums C8 only for rows placed on page 1 (C13 == 1).
        decimal 遺産に係る基礎控除の対象となる財産= 0M;    // 一覧表で1ページ目だけの金額
        #endregion
        for (int i = 1; i <= 12; i++) { // 一覧表ページ数

          string page_kubun = MEISAI_KUBUN[i - 1];
          // 一覧表のデータテーブルを用意する
          dtSource = D.T.Tables[string.Format("HSZ900{0}", i)];
          // データテーブルの列名を得る
          一覧表Columns.Clear();
          foreach (DataColumn column in dtSource.Columns) {
            // Only columns whose names start with "C" take part in the emptiness check below.
            if (column.ColumnName != "VIEWIDX" && column.ColumnName.StartsWith("C")) {
              一覧表Columns.Add(column.ColumnName);
            }
          }

          // 一覧表の明細をループする
          foreach (DataRow row in dtSource.Select("", "VIEWIDX")) { // 一覧表の各行
            dataEmpty = true;

            foreach (string columnName in 一覧表Columns) {
              // A row counts as non-empty at the first non-zero Int32, non-zero decimal or
              // non-empty string. Values of any other type, such as DBNull, are ignored.
              switch (Type.GetTypeCode(row[columnName].GetType())) {
                case TypeCode.Int32:
                  if ((int)row[columnName] == 0) { continue; }
                  dataEmpty = false;
                  break;
                case TypeCode.Decimal:
                  if ((decimal)row[columnName] != 0M) { dataEmpty = false; }
                  break;
                case TypeCode.String:
                  if ((string)row[columnName] != "") { dataEmpty = false; }
                  break;
              }
              if (!dataEmpty) { break; }
            }

            // すべて空欄なら読み飛ばす
            if (!dataEmpty) {
              // 明細表の行を作る

              DataRow 明細行 = dt13明細.NewRow();
              明細行.BeginEdit();
              明細行["C11"] = i;  // 「土地」「建物」「山林」...「その他の財産」を区別するための番号
              明細行["C14"] = i;  //「土地」「建物」「山林」...「その他の財産」を区別するための番号
              明細行["C1"] = row["C1"];
              明細行["C2"] = ((string)row["C2"]) == "兼　用" ? "一般用、事業用" : row["C2"];
              明細行["C3"] = row["C3"];
              明細行["C4"] = row["C4"];
              明細行["C5"] = row["C5"];
              明細行["C6"] = row["C6"];
              明細行["C7"] = row["C7"];
              明細行["C8"] = row["C8"];
              明細行["C9"] = row["C9"];
              明細行["C10"] = row["C10"];
              // 表の行数を数え、最大行数で切り上げて表の番号を計算する
              明細行["C13"] = Math.Max(1, (rowCount + rowMax) / rowMax);
              // ページの最初なら分類名を表示する
              明細行["C12"] = page_kubun;
              // After the last row of a page (rowCount%15 == 14), the next row shows the category name
              // again. Otherwise it shows the ditto mark.
              page_kubun = (rowCount % rowMax) == (rowMax - 1) ? MEISAI_KUBUN[i - 1] : "〃";
              明細行.EndEdit();
              dt13明細.Rows.Add(明細行);
              // Only detail rows add to the total here; subtotal rows repeat amounts already
              // counted.
              財産計金額 += (decimal)row["C8"];
              if ((int)明細行["C13"] == 1) {
                遺産に係る基礎控除の対象となる財産 += (decimal)row["C8"];
              }
              // rowCount grows for copied rows and subtotal rows, so both take up page space.
              rowCount++;
            }
          }
          //明細データが2件以上の場合、最終行の次に分類計の行を挿入する
          if (D[string.Format("HSZ900_T_3_{0}_2", i)].I == 1) {
            // 明細表の行を作る
            DataRow 明細行 = dt13明細.NewRow();
            明細行.BeginEdit();
            // C11 = 13 lies outside the table numbers 1–12 used by detail rows, and C14 is 0.
            明細行["C11"] = 13;
            明細行["C14"] = 0;
            明細行["C1"] = "";
            明細行["C2"] = "";
            明細行["C3"] = "";
            明細行["C4"] = "（" + MEISAI_KUBUN[i - 1] + "計）";
            明細行["C5"] = 0;
            明細行["C6"] = 0;
            明細行["C7"] = "";
            // Uses the table total from Calculate, which also includes rows skipped here as fully
            // empty, since they have C8 zero.
            明細行["C8"] = D[string.Format("HSZ900_T_3_{0}_1", i)].C;
            明細行["C9"] = "";
            明細行["C10"] = "";
            // 表の行数を数え、最大行数で切り上げて表の番号を計算する
            明細行["C13"] = Math.Max(1, (rowCount + rowMax) / rowMax);
            明細行["C12"] = "";
            page_kubun = (rowCount % rowMax) == (rowMax - 1) ? MEISAI_KUBUN[i - 1] : "〃";
            明細行.EndEdit();
            dt13明細.Rows.Add(明細行);
            rowCount++;
          }
        }

        // Total of all copied detail rows, excluding subtotal rows.
        D["HSZ900_T_5_1_1"].C = 財産計金額;
        // Rounds up: 16 rows give (16 + 14) / 15 = 2 pages, and 0 rows give 0.
        D["HSZ900_T_5_1_2"].I = rowCount <= 0 ? 0 : Math.Max(1, (rowCount + (rowMax - 1)) / rowMax);	// 切り上げ
        // Amount placed after page 1: total 900 with 600 on page 1 gives 300.
        D["HSZ900_T_5_1_11"].C = D["HSZ900_T_5_1_1"].C - 遺産に係る基礎控除の対象となる財産;
      } catch (Exception e) {
        // Wraps any detail-table failure with its own message before the caller wraps it again.
        throw new LambdaException("HSZ900 DB13 Calc Error", e);
      }
    }
    #endregion
  }
}
