/*
 * Provides row navigation for forms laid out as numbered rows of fields, here the TEA060 and
 * KOB073 forms. Field names end in a row number (elm3). GetRowFieldNo builds one row's names,
 * GetMoveFieldNo uses it to find the same column one row up or down, and IsInputtedLastRow checks
 * whether the final row holds data. Lookups for other forms fall back to empty results or to the
 * unchanged field name instead of throwing.
 */
using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    public static class ShotokuUtility
    {
        /// <summary>
        /// 先頭のelm3を返す
        /// </summary>
        /// <param name="ID_">帳票ID</param>
        public static int GetFirstElm3(string ID_) { return 1; }

        /// <summary>
        /// 最終のelm3を返す
        /// </summary>
        /// <param name="ID_">帳票ID</param>
        public static int GetLastElm3(string ID_)
        {
            // Unknown IDs get 0, which is below the first row 1, so GetRowFieldNo's range check
            // fails for them.
            switch (ID_)
            {
                case "TEA060": return 52;
                case "KOB073": return 78;
            }

            return 0;
        }

        /// <summary>
        /// 一つ上か下のフィールド名を返す
        /// </summary>
        /// <param name="ID_">帳票ID</param>
        /// <param name="fieldNo_">フィールド名</param>
        /// <param name="isUp_">true:一つ上か、false:一つ下か</param>
        public static string GetMoveFieldNo(string ID_, string fieldNo_, bool isUp_)
        {
            try
            {
                // The fifth underscore-separated part is the row: TEA060_T_3_2_10 gives 10. Names
                // with fewer parts, or with a non-numeric fifth part, throw and end in the catch.
                int elm = System.Convert.ToInt32(fieldNo_.Split('_')[4]);
                string[] rowFieldNos = GetRowFieldNo(ID_, elm);

                // If the name is not found in its row, index 0 is used, so the move lands on the
                // row's first column.
                int foundIndex = 0;
                for (int i = 0; i < rowFieldNos.Length; i++)
                {
                    if (fieldNo_ == rowFieldNos[i])
                    {
                        foundIndex = i;
                        break;
                    }
                }

                // Moving down from TEA060's last row 52 asks for row 53, which GetRowFieldNo
                // answers with row 1, so the move wraps to the top. Moving up from row 1 asks for
                // row 0 and gets row 1 again. For unknown forms the empty array makes the index
                // throw, and the original name is returned.
                return GetRowFieldNo(ID_, isUp_ ? elm - 1 : elm + 1)[foundIndex];

            }
            catch { }

            // 常になにか返すようにする
            return fieldNo_;
        }
        

        /// <summary>
        /// 1行分のフィールド名配列を返す
        /// </summary>
        /// <param name="ID_">帳票ID</param>
        /// <param name="elm3_">1行の先頭の項目のT_*_elm3</param>
        public static string[] GetRowFieldNo(string ID_, int elm3_)
        {
            try
            {
                // Rows outside the first..last range, and all unknown forms, skip the switch and
                // reach the fallback below. It returns row 1's names, or an empty array when row 1
                // has none; the recursion stops because it passes row 1 itself.
                if (GetFirstElm3(ID_) <= elm3_ && elm3_ <= GetLastElm3(ID_))
                {
                    switch (ID_)
                    {
                        case "TEA060":
                            return new string[]{
                                string.Format("TEA060_T_3_1_{0}", elm3_),
                                string.Format("TEA060_T_3_2_{0}", elm3_),
                                string.Format("TEA060_T_3_3_{0}", elm3_),
                                string.Format("TEA060_T_3_4_{0}", elm3_),
                                string.Format("TEA060_T_3_5_{0}", elm3_)};

                        // KOB073 rows are built from KOB072-prefixed names, nine per row.
                        case "KOB073":
                            return new string[]{
                                string.Format("KOB072_T_2_1_{0}",elm3_),
                                string.Format("KOB072_T_2_2_{0}", elm3_),
                                string.Format("KOB072_T_2_3_{0}", elm3_),
                                string.Format("KOB072_T_2_4_{0}", elm3_),
                                string.Format("KOB072_T_2_5_{0}", elm3_),
                                string.Format("KOB072_T_2_6_{0}", elm3_),
                                string.Format("KOB072_T_2_7_{0}", elm3_),
                                string.Format("KOB072_T_2_8_{0}", elm3_),
                                string.Format("KOB072_T_2_9_{0}", elm3_)};
                    }
                }
            }
            catch { }

            // 該当する帳票が無かったり
            // 最終行を引数に入れても該当するフィールドがないので
            // 常になにかのフィールドを返すようにする（先頭行も無い帳票は空）
            return elm3_ == GetFirstElm3(ID_) ? new string[0] : GetRowFieldNo(ID_, GetFirstElm3(ID_));
        }

        /// <summary>
        /// 最終行に入力されているか？
        /// </summary>
        /// <param name="ID_">帳票ID</param>
        /// <param name="D_">DataManager</param>
        public static bool IsInputtedLastRow(string ID_, DataManager D_)
        {
            // For unknown forms the last row is 0, so the fallback yields an empty array and the
            // result is false.
            foreach (string fieldNo in ShotokuUtility.GetRowFieldNo(ID_, ShotokuUtility.GetLastElm3(ID_)))
            {
                // Only text box and combo box fields count as input; fields with other attributes
                // are skipped.
                if (D_[fieldNo].A == FieldAttribute.TextBox ||
                    D_[fieldNo].A == FieldAttribute.ComboBox)
                {
                    // DefaultValueTypes must hold an entry for ID_, or the Dictionary indexer
                    // throws KeyNotFoundException.
                    if (ShotokuUtility.DefaultValueTypes[ID_].GetValueType(fieldNo) == Lambda.Controls.ValueType.Text)
                    {
                        // 文字列型の場合
                        if (D_[fieldNo].S != "") return true;
                    }
                    else
                    {
                        // 数値型の場合
                        if (D_[fieldNo].S != "" && D_[fieldNo].S != "0") return true;
                    }
                }
            }

            return false;
        }

        #region 途中実装

        /// <summary>
        /// key=ID
        /// </summary>
        public static Dictionary<string, ListCell<CopyCell>> CopyRows;

        /// <summary>
        /// DefaultValueTypesを帳票で指定する
        /// </summary>
        public static Dictionary<string, ListValueType<DefaultValueType>> DefaultValueTypes;

        #endregion
    }

    /// <summary>
    /// Pairs a field name with its value type; both are fixed at construction and read-only
    /// afterwards.
    /// </summary>
    public class DefaultValueType
    {
        string fieldNo;
        public string FieldNo
        {
            get { return fieldNo; }
        }
        Hand.Fendevio.Lambda.Controls.ValueType type;
        public Hand.Fendevio.Lambda.Controls.ValueType Type
        {
            get { return type; }
        }

        public DefaultValueType(string fieldNo_, Hand.Fendevio.Lambda.Controls.ValueType type_)
        {
            this.fieldNo = fieldNo_;
            this.type = type_;
        }
    }
}
