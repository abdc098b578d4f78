/*
 * Static helpers shared by the income tax calculations. They recalculate the basic-information
 * forms, set field attributes without undoing user overrides, apply the tax table, and normalize
 * full-width amount input.
 */
using System;
using System.Text;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 計算で共通に使う処理
    /// </summary>
    public static class CalcCommon
    {
        /// <summary>
        /// 基本情報（KKIHON・DKIHON）を計算します。印刷の前に呼ばれます。
        /// </summary>
        public static void CalculateKIHONStart(DataManager D)
        {
            // KKIHON is calculated before DKIHON, matching the order used by the full calculation.
            new CalculateKKIHON().Calculate(D, EventArgs.Empty);
            new CalculateDKIHON().Calculate(D, EventArgs.Empty);
        }

        /// <summary>
        /// 属性を設定します。利用者が計算項目を上書きした項目（上書入力）は、計算に戻さずそのまま残します。
        /// </summary>
        public static void SetAtrEx(DataItem item, FieldAttribute attr)
        {
            // Only a switch back to 計算 is blocked for overridden items; any other target attribute
            // is still applied.
            if (attr == FieldAttribute.計算 && item.A == FieldAttribute.上書入力)
            {
                return;
            }
            if (item.A != attr)
            {
                item.A = attr;
            }
        }

        /// <summary>
        /// 課税される所得金額（千円未満切捨て済み）に対する所得税額（平成26年分の速算表）
        /// </summary>
        public static decimal CalcZeigakuHyo(decimal kazeiShotoku)
        {
            decimal zeigaku;
            // Each bracket is rate × amount minus a deduction that keeps the result continuous at
            // the bracket edge. For example, 5,000,000 gives 1,000,000 − 427,500 = 572,500, and
            // 1,950,000 gives 97,500 from either of the first two rows.
            if (kazeiShotoku <= 0M) zeigaku = 0M;
            else if (kazeiShotoku <= 1950000M) zeigaku = kazeiShotoku * 0.05M;
            else if (kazeiShotoku <= 3300000M) zeigaku = kazeiShotoku * 0.10M - 97500M;
            else if (kazeiShotoku <= 6950000M) zeigaku = kazeiShotoku * 0.20M - 427500M;
            else if (kazeiShotoku <= 9000000M) zeigaku = kazeiShotoku * 0.23M - 636000M;
            else if (kazeiShotoku <= 18000000M) zeigaku = kazeiShotoku * 0.33M - 1536000M;
            else zeigaku = kazeiShotoku * 0.40M - 2796000M;
            // 円未満切捨て（小数の桁を残さない）
            return Utility.RoundDown(zeigaku, 0);
        }

        /// <summary>
        /// 入力値の補正。全角の数字・符号・カンマで書かれた金額は半角の数字に直して返します。直すものが無ければ ""
        /// </summary>
        public static string InputCheck(string fieldNo, string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            StringBuilder sb = new StringBuilder(value.Length);
            bool changed = false;
            foreach (char c in value)
            {
                if ('０' <= c && c <= '９')
                {
                    sb.Append((char)(c - '０' + '0'));
                    changed = true;
                }
                else if (c == '－' || c == '−' || c == '，')
                {
                    sb.Append(c == '，' ? ',' : '-');
                    changed = true;
                }
                else if (('0' <= c && c <= '9') || c == '-' || c == ',')
                {
                    sb.Append(c);
                }
                else
                {
                    // 数字以外を含む値（名称など）は直さない
                    return string.Empty;
                }
            }
            decimal d;
            // Only values that contained a full-width character and parse as a number are
            // rewritten. "１，０００" becomes "1,000" and then "1000", while an already half-width
            // "1000" or an unparseable "－－" returns "".
            return changed && decimal.TryParse(sb.ToString(), System.Globalization.NumberStyles.Number, null, out d) ? d.ToString() : string.Empty;
        }
    }
}
