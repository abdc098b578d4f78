//******************************************************************************
//
//	帳票メニュー（MainMenu テーブル）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.Data;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メニューの DataSet（テーブル MainMenu の列の型を定義）
    /// </summary>
    public class MainMenuDataSet : DataSet
    {
        /// <summary>
        /// The defaults make a row added without values read "" for text, SORT 0, LEVEL 1, hidden
        /// and enabled.
        /// </summary>
        public MainMenuDataSet()
        {
            DataSetName = "MainMenuDataSet";
            DataTable table = Tables.Add("MainMenu");
            table.Columns.Add("ID", typeof(string)).DefaultValue = "";
            table.Columns.Add("KUBUN", typeof(string)).DefaultValue = "";
            table.Columns.Add("CAPTION", typeof(string)).DefaultValue = "";
            table.Columns.Add("PARENT_ID", typeof(string)).DefaultValue = "";
            table.Columns.Add("PARENT_KUBUN", typeof(string)).DefaultValue = "";
            table.Columns.Add("SORT", typeof(int)).DefaultValue = 0;
            table.Columns.Add("LEVEL", typeof(int)).DefaultValue = 1;
            table.Columns.Add("VISIBLE", typeof(bool)).DefaultValue = false;
            table.Columns.Add("ENABLED", typeof(bool)).DefaultValue = true;
            table.Columns.Add("DEFAULT_VLUE", typeof(string)).DefaultValue = "";
        }
    }

    /// <summary>
    /// メニューの照会・並べ替え
    /// </summary>
    public static class MenuUtility
    {
        private static string Quote(string value_)
        {
            // Null becomes '' and quotes are doubled for DataTable.Select, so O'K becomes 'O''K'.
            return "'" + (value_ ?? "").Replace("'", "''") + "'";
        }

        /// <summary>帳票が選択（VISIBLE）されているか</summary>
        public static bool IsFormSelected(DataManager dm_, string id_, string kubun_)
        {
            DataTable menu = dm_.T.Tables["MainMenu"];
            // A data set without a MainMenu table reports nothing selected instead of throwing.
            return menu != null && menu.Select("ID = " + Quote(id_) + " AND KUBUN = " + Quote(kubun_) + " AND VISIBLE = true").Length > 0;
        }

        /// <summary>区分の帳票が一つでも選択されているか</summary>
        public static bool IsFormSelected(DataManager dm_, string kubun_)
        {
            DataTable menu = dm_.T.Tables["MainMenu"];
            return menu != null && menu.Select("KUBUN = " + Quote(kubun_) + " AND VISIBLE = true").Length > 0;
        }

        public static void RebuildingMenuSort(DataManager dm_, MainMenuDataSet master_, string kubun_)
        {
            // This overload uses level 1.
            RebuildingMenuSort(dm_, master_, kubun_, 1);
        }

        /// <summary>
        /// 区分・階層の SORT をマスターの順に振り直します（マスターに無い行は後ろ）
        /// </summary>
        public static void RebuildingMenuSort(DataManager dm_, MainMenuDataSet master_, string kubun_, int level_)
        {
            string filter = "KUBUN = " + Quote(kubun_) + " AND LEVEL = " + level_;
            DataTable master = master_.Tables["MainMenu"];
            // These are the current rows of the kubun and level, in their present SORT order; rows
            // at other levels are left untouched.
            List<DataRow> rows = new List<DataRow>(dm_.T.Tables["MainMenu"].Select(filter, "SORT"));
            Func<DataRow, int> masterSort = r =>
            {
                DataRow[] m = master.Select(filter + " AND ID = " + Quote((string)r["ID"]));
                // IDs absent from the master get int.MaxValue and so sort last.
                return m.Length > 0 ? (int)m[0]["SORT"] : int.MaxValue;
            };
            List<DataRow> ordered = new List<DataRow>(rows);
            ordered.Sort((a, b) =>
            {
                int c = masterSort(a).CompareTo(masterSort(b));
                // Ties, including all rows missing from the master, keep their present order,
                // which List.Sort alone does not guarantee. For example, with current order A,B,C
                // and master B=10, A=20 and C absent, the result is B=1, A=2, C=3.
                return c != 0 ? c : rows.IndexOf(a).CompareTo(rows.IndexOf(b));
            });
            for (int i = 0; i < ordered.Count; i++) ordered[i]["SORT"] = i + 1;
        }

        /// <summary>
        /// oldMenu_ で選択されていて今は選択されていない帳票のキー（ID_KUBUN）を加えます
        /// </summary>
        public static void GetDeleteFormList(DataManager dm_, DataTable oldMenu_, List<string> result_)
        {
            DataTable menu = dm_.T.Tables["MainMenu"];
            // Results are appended to result_ without clearing it.
            foreach (DataRow row in oldMenu_.Select("VISIBLE = true"))
            {
                string id = (string)row["ID"];
                string kubun = (string)row["KUBUN"];
                // A form counts as removed whether its row is gone or only hidden now. For
                // example, ID F01 with KUBUN 2 gives the key "F01_2".
                if (menu.Select("ID = " + Quote(id) + " AND KUBUN = " + Quote(kubun) + " AND VISIBLE = true").Length == 0)
                {
                    result_.Add(id + "_" + kubun);
                }
            }
        }

        /// <summary>
        /// 区分の中で id_ を afterId_ の直後に置き、SORT を 1 から振り直します
        /// </summary>
        public static void SortOrderInsert(DataManager dm_, string id_, string afterId_, string kubun_, string tableName_)
        {
            DataTable table = dm_.T.Tables[tableName_];
            List<DataRow> rows = new List<DataRow>(table.Select("KUBUN = " + Quote(kubun_), "SORT"));
            DataRow moving = rows.Find(r => (string)r["ID"] == id_);
            int after = rows.FindIndex(r => (string)r["ID"] == afterId_);
            // If id_ or afterId_ is not found, the order is left unchanged.
            if (moving == null || after < 0) return;
            rows.Remove(moving);
            // The index is looked up again after the removal, because removing an earlier row
            // shifts it. For example, moving A after C in A,B,C,D gives B,C,A,D, numbered 1 to 4.
            rows.Insert(rows.FindIndex(r => (string)r["ID"] == afterId_) + 1, moving);
            // Every row of the kubun is renumbered, whatever its LEVEL.
            for (int i = 0; i < rows.Count; i++) rows[i]["SORT"] = i + 1;
        }
    }

    /// <summary>
    /// 添付メニューとデータのメニューの突き合わせ（ID と KUBUN で対応）
    /// </summary>
    public static class MenuManager
    {
        private static DataRow Find(DataTable table_, DataRow row_)
        {
            foreach (DataRow row in table_.Rows)
            {
                // Deleted rows are skipped because reading their values throws. ID and KUBUN are
                // compared as boxed values through Equals.
                if (row.RowState != DataRowState.Deleted && Equals(row["ID"], row_["ID"]) && Equals(row["KUBUN"], row_["KUBUN"])) return row;
            }
            return null;
        }

        /// <summary>添付メニューに無い行を削除</summary>
        public static void DeleteMenuData(DataTable master_, DataTable current_)
        {
            // Select() returns a snapshot array, so marking rows as deleted does not disturb the
            // loop.
            foreach (DataRow row in current_.Select())
            {
                if (Find(master_, row) == null) row.Delete();
            }
            // This removes the deleted rows and also commits every other pending change in
            // current_.
            current_.AcceptChanges();
        }

        /// <summary>対応する行の定義を添付メニューから写します（VISIBLE・ENABLED は残す）</summary>
        public static void UpdateMenuData(DataTable master_, DataTable current_)
        {
            foreach (DataRow row in current_.Rows)
            {
                DataRow masterRow = Find(master_, row);
                if (masterRow == null) continue;
                foreach (DataColumn col in master_.Columns)
                {
                    // The selection state stays as the user set it, and master columns that
                    // current_ lacks are ignored.
                    if (col.ColumnName == "VISIBLE" || col.ColumnName == "ENABLED" || !current_.Columns.Contains(col.ColumnName)) continue;
                    // Only differing values are written, so rows whose values already match are
                    // not marked as modified.
                    if (!Equals(row[col.ColumnName], masterRow[col])) row[col.ColumnName] = masterRow[col];
                }
            }
        }

        /// <summary>無い行を添付メニューから追加</summary>
        public static void AddMenuData(DataTable master_, DataTable current_)
        {
            foreach (DataRow masterRow in master_.Rows)
            {
                // Rows matched on ID and KUBUN are never duplicated; only missing ones are
                // imported with the master's values.
                if (Find(current_, masterRow) == null) current_.ImportRow(masterRow);
            }
        }
    }
}
