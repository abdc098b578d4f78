/*
 * Turns last year's return data into the starting point for next year. Kurikoshi clears amount
 * fields and zeroes decimal detail columns, marks the return as 確定, and advances the year fields
 * by one. It then either converts old-edition data or reruns all calculations. IsAmountField
 * decides which single-form fields count as amounts from the column type of the form's table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// データ繰越・準備データ作成：前年の申告データを翌年の申告の元にします。
    /// 氏名・住所・扶養親族・税理士・取引先の名称など（文字・区分の項目）と帳票メニューはそのまま引き継ぎ、
    /// 前年の金額（スキーマで金額 xs:decimal の項目と明細の列）は消します。計算項目は最後の計算で作り直されます。
    /// </summary>
    public partial class ConvertKurikoshi
    {
        /// <summary>
        /// 金額の型でも前年の金額ではないので引き継ぐ項目：雑損控除の災害の年月日（翌年以後も同じ災害）
        /// </summary>
        private static readonly string[] KeepFields = { "KOS011_T_0_1_1", "KOS011_T_0_1_2", "KOS011_T_0_1_3" };

        /// <summary>
        /// 一年進める年の項目：提出年、住民-総括表の年分
        /// </summary>
        private static readonly string[] YearFields = { "X_TEISYUTSUDAYyy", "KZDAIR_T_5_1_3" };

        /// <summary>
        /// 繰越を実行します（ConvertMain が年度・ステータスの設定と市区町村コードの確認をします）
        /// </summary>
        /// <param name="D">DataManager</param>
        public static void Kurikoshi(DataManager D)
        {
            // 前年の金額を消します。項目ごと消すので、上書入力などの属性も残りません
            foreach (DataItem item in new List<DataItem>(D.Items))
            {
                // Iterating over a copy lets DeleteField remove items from D.Items partway through
                // the loop.
                if (IsAmountField(D, item.FieldName) && Array.IndexOf(KeepFields, item.FieldName) < 0)
                {
                    D.DeleteField(item.FieldName);
                }
            }
            // 明細は行（名称など）を残し、金額の列を 0 にします
            foreach (DataTable table in D.T.Tables)
            {
                foreach (DataColumn col in table.Columns)
                {
                    if (col.DataType != typeof(decimal)) continue;
                    foreach (DataRow row in table.Rows)
                    {
                        // Rows marked Deleted are skipped because their values cannot be written.
                        if (row.RowState != DataRowState.Deleted) row[col] = 0M;
                    }
                }
            }

            // 繰り越した申告は確定申告（修正申告の修正前の金額は上で消えています）
            D["KKIHON_T_1_21_1"].SS = "確定";
            foreach (string field in YearFields)
            {
                int year;
                // A non-numeric or empty year is left as it is; "26" becomes "27".
                if (int.TryParse(D[field].S, out year)) D[field].SS = (year + 1).ToString();
            }

            if (D.IsOldEdition)
            {
                // 前年度版のデータ：今年の様式への変更（削除された項目・帳票、属性）と全計算。
                // 「読込データ」の印は準備データの読込だけのものなので、繰越では元のままにします
                string mark = D["KKIHON_T_1_3_1"].S;
                // The mark is saved before ConvertYomikomi.Execute and written back after it, so
                // the carried-over value stays whatever that conversion does to the field.
                ConvertYomikomi.Execute(D);
                D["KKIHON_T_1_3_1"].SS = mark;
            }
            else
            {
                CalculateMain.AllExecute(D, new EventArgs());
            }
        }

        /// <summary>
        /// 帳票の単一項目（FORMID_T_…）で、スキーマの型が金額（decimal）のもの
        /// </summary>
        private static bool IsAmountField(DataManager D, string fieldName_)
        {
            // The length check guards the substrings. "KOS011_T_0_1_1" gives table KOS011, with
            // "_T_" at positions 6 to 8. Other names return false, as do names whose table or
            // column is missing.
            if (fieldName_.Length < 10 || fieldName_.Substring(6, 3) != "_T_") return false;
            DataTable table = D.T.Tables[fieldName_.Substring(0, 6)];
            return table != null && table.Columns.Contains(fieldName_) && table.Columns[fieldName_].DataType == typeof(decimal);
        }
    }
}
