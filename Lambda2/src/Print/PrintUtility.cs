/*
 * Counts how many rows of a table need printing. RecordCount walks the filtered rows from the end
 * and stops at the first row that HasData accepts. HasData ignores VIEWIDX and null cells, and
 * accepts a non-empty string, a true boolean, or any other value that is non-zero as a decimal.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Lambda.Print
{
    public static class PrintUtility
    {
        /// <summary>
        /// 印字するレコード数：filter で絞った行を VIEWIDX 順に並べ、データのある最後の行までの行数。
        /// 末尾の空行（初期行）は数えない。
        /// </summary>
        public static int RecordCount(DataTable table_, string filter_)
        {
            DataRow[] rows = table_.Select(filter_, table_.Columns.Contains("VIEWIDX") ? "VIEWIDX" : "");
            // For example, five rows with data only in the first and third give 3, and rows with
            // no data at all give 0.
            for (int i = rows.Length; i > 0; i--)
            {
                if (HasData(rows[i - 1]))
                {
                    return i;
                }
            }
            return 0;
        }

        private static bool HasData(DataRow row_)
        {
            foreach (DataColumn c in row_.Table.Columns)
            {
                object v = row_[c];
                if (c.ColumnName == "VIEWIDX" || v == DBNull.Value) continue;
                if (v is string ? (string)v != "" : v is bool ? (bool)v : Convert.ToDecimal(v) != 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
