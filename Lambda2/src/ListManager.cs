//******************************************************************************
//
//	利用者の選択リスト管理
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 選択リストのファイル（LISTTABLE：KEY、CAN_ADD、ITEMS＝「値\t表示」を改行区切り）
    /// </summary>
    public class LISTDB : DataSet
    {
        /// <summary>
        /// The one LISTTABLE table is built in code. Because Read and Save use IgnoreSchema, these
        /// column definitions are the only schema the XML is read against.
        /// </summary>
        public LISTDB()
        {
            DataSetName = "LISTDB";
            Tables.Add(new LISTTABLEDataTable());
        }

        public LISTTABLEDataTable LISTTABLE
        {
            get { return (LISTTABLEDataTable)Tables["LISTTABLE"]; }
        }

        public class LISTTABLEDataTable : DataTable
        {
            public LISTTABLEDataTable() : base("LISTTABLE")
            {
                DataColumn key = Columns.Add("KEY", typeof(string));
                Columns.Add("CAN_ADD", typeof(bool)).DefaultValue = true;
                Columns.Add("ITEMS", typeof(string)).DefaultValue = "";
                // KEY is the primary key. Rows.Find relies on it, and adding a second row with the
                // same key fails.
                PrimaryKey = new DataColumn[] { key };
            }

            public LISTTABLERow FindByKEY(string key_)
            {
                // Returns null when no row has the key.
                return (LISTTABLERow)Rows.Find(key_);
            }

            /// <summary>
            /// These three overrides make rows created by NewRow, ReadXml and ImportRow, and copies
            /// of the table, come out as LISTTABLERow, so the casts to that type elsewhere succeed.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new LISTTABLEDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(LISTTABLERow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder_)
            {
                return new LISTTABLERow(builder_);
            }
        }

        public class LISTTABLERow : DataRow
        {
            internal LISTTABLERow(DataRowBuilder builder_) : base(builder_)
            {
            }

            public string KEY
            {
                get { return (string)this["KEY"]; }
                set { this["KEY"] = value; }
            }

            /// <summary>利用者が項目を追加できる</summary>
            public bool CAN_ADD
            {
                get { return (bool)this["CAN_ADD"]; }
                set { this["CAN_ADD"] = value; }
            }

            public string ITEMS
            {
                // A DBNull cell reads as "", so Split never receives null from this property.
                get { return this["ITEMS"] as string ?? ""; }
                set { this["ITEMS"] = value; }
            }
        }
    }

    /// <summary>
    /// 利用者の選択リスト（プログラムのフォルダの ListData.xml）。
    /// 配列は [n,2]（列0＝値、列1＝表示）で、GetList は先頭に空行を２行付けて返します。
    /// </summary>
    public static class ListManager
    {
        /// <summary>
        /// The set starts empty and holds nothing from disk until Load replaces it.
        /// </summary>
        private static LISTDB listDB = new LISTDB();

        /// <summary>リストファイル</summary>
        public static string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ListData.xml");

        /// <summary>製品に添付するリスト定義（UpdateListInfo が取り込む）</summary>
        public static string MasterFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ListMaster.xml");

        public static void Load()
        {
            // Load replaces the whole in-memory set and discards unsaved edits. A missing file
            // yields an empty set.
            listDB = Read(FilePath);
        }

        public static void Save()
        {
            // Writes the data only, without a schema, and overwrites the file.
            listDB.WriteXml(FilePath, XmlWriteMode.IgnoreSchema);
        }

        private static LISTDB Read(string path_)
        {
            LISTDB db = new LISTDB();
            if (File.Exists(path_)) db.ReadXml(path_, XmlReadMode.IgnoreSchema);
            return db;
        }

        private static string Key(string fieldName_, string listName_)
        {
            // A non-empty list name is the key; otherwise the field name is. For example, ("F1",
            // "") gives the key "F1" and ("F1", "PREF") gives "PREF", so fields with the same list
            // name share one row.
            return string.IsNullOrEmpty(listName_) ? fieldName_ : listName_;
        }

        public static bool isExistList(string fieldName_, string listName_)
        {
            return SelectDataRow(fieldName_, listName_) != null;
        }

        public static LISTDB.LISTTABLERow SelectDataRow(string fieldName_, string listName_)
        {
            return listDB.LISTTABLE.FindByKEY(Key(fieldName_, listName_));
        }

        /// <summary>
        /// 利用者が項目を足し・変えられるリストか（CAN_ADD。リストの無い項目は true、電子申告マスターのリストは false）
        /// </summary>
        public static bool CanAdd(DataManager dm_, string fieldName_, DataRow row_)
        {
            bool isDenshi = false;
            // Without a getListNameProc the list name is "" and the key falls back to the field
            // name. The delegate can also set isDenshi through the ref argument.
            string listName = dm_.getListNameProc == null ? "" : dm_.getListNameProc(dm_, fieldName_, row_, ref isDenshi);
            LISTDB.LISTTABLERow row = SelectDataRow(fieldName_, listName);
            // isDenshi being true forces false. Otherwise a missing row allows adding, and an
            // existing row decides through CAN_ADD.
            return !isDenshi && (row == null || row.CAN_ADD);
        }

        private static List<string[]> Split(string items_)
        {
            List<string[]> list = new List<string[]>();
            // Entries are separated by '\n' and blank lines are dropped. For example,
            // "01\tA\n\n02" gives [01, A] and [02, ""].
            foreach (string line in items_.Split('\n'))
            {
                if (line == "") continue;
                string[] pair = line.Split('\t');
                // Text after a second tab is discarded, and a line without a tab gets an empty
                // display.
                list.Add(new string[] { pair[0], pair.Length > 1 ? pair[1] : "" });
            }
            return list;
        }

        /// <summary>
        /// リスト（行0・1は空、項目は行2から）
        /// </summary>
        public static string[,] GetList(DataManager dm_, string fieldName_, string listName_)
        {
            LISTDB.LISTTABLERow row = SelectDataRow(fieldName_, listName_);
            List<string[]> items = row != null ? Split(row.ITEMS) : new List<string[]>();
            // The array has two extra leading rows. Three stored items give a 5×2 array with the
            // items in rows 2 to 4; no stored row gives a 2×2 array of "".
            string[,] ret = new string[items.Count + 2, 2];
            for (int i = 0; i < ret.GetLength(0); i++)
            {
                ret[i, 0] = i < 2 ? "" : items[i - 2][0];
                ret[i, 1] = i < 2 ? "" : items[i - 2][1];
            }
            return ret;
        }

        /// <summary>
        /// 列0が空でない値を配列順・重複なしで保存します。CAN_ADD が false なら新しい値は加えません
        /// </summary>
        public static void SetList(DataManager dm_, string fieldName_, string listName_, string[,] items_)
        {
            // When the data is read-only the call does nothing; a null dm_ skips this check.
            if (dm_ != null && dm_.IsReadOnly) return;
            LISTDB.LISTTABLERow row = SelectDataRow(fieldName_, listName_);
            List<string> known = new List<string>();
            if (row != null)
            {
                // These are the values already stored; when CAN_ADD is false, only these can be
                // written back.
                foreach (string[] item in Split(row.ITEMS)) known.Add(item[0]);
            }
            List<string> seen = new List<string>();
            List<string> lines = new List<string>();
            for (int i = 0; i < items_.GetLength(0); i++)
            {
                string value = items_[i, 0];
                // Empty values, including the two blank rows that GetList adds at the front, are
                // skipped, and so are repeats. The first occurrence of a value keeps its position
                // and display.
                if (string.IsNullOrEmpty(value) || seen.Contains(value)) continue;
                // On a locked list new values are dropped, but stored values can still be
                // reordered, relabelled or left out, and leaving one out removes it.
                if (row != null && !row.CAN_ADD && !known.Contains(value)) continue;
                seen.Add(value);
                // The display comes from column 1 when the array has that column; a null display
                // becomes "".
                lines.Add(value + "\t" + (items_.GetLength(1) > 1 ? items_[i, 1] ?? "" : ""));
            }
            if (row == null)
            {
                // A new row takes CAN_ADD's default of true.
                row = (LISTDB.LISTTABLERow)listDB.LISTTABLE.NewRow();
                row.KEY = Key(fieldName_, listName_);
                listDB.LISTTABLE.Rows.Add(row);
            }
            row.ITEMS = string.Join("\n", lines.ToArray());
        }

        /// <summary>
        /// 項目（明細なら row_ の列）の値の表示文字列。リストに無ければ値そのもの
        /// </summary>
        public static string GetValue(DataManager dm_, string fieldName_, string listName_, DataRow row_)
        {
            string value;
            string[] parts = fieldName_.Split('_');
            // A detail field number has four '_' parts with "D" second, such as "X_D_1_AMT". Its
            // value is read from row_'s AMT column when that column exists; any other field is
            // read through dm_.
            if (row_ != null && parts.Length == 4 && parts[1] == "D" && row_.Table.Columns.Contains(parts[3]))
            {
                value = Convert.ToString(row_[parts[3]]);
            }
            else
            {
                value = dm_[fieldName_].S ?? "";
            }
            if (value == "") return "";
            LISTDB.LISTTABLERow row = SelectDataRow(fieldName_, listName_);
            if (row != null)
            {
                foreach (string[] item in Split(row.ITEMS))
                {
                    // The lookup still uses fieldName_ and listName_ as the key, not the column
                    // name. An entry with an empty display returns its value.
                    if (item[0] == value) return item[1] != "" ? item[1] : item[0];
                }
            }
            return value;
        }

        /// <summary>
        /// 添付のリスト定義を取り込みます（無いリストは追加、ある場合は利用者の項目を残して足りない項目を追加）
        /// </summary>
        public static void UpdateListInfo()
        {
            // A missing master file gives an empty set, so nothing changes.
            LISTDB master = Read(MasterFilePath);
            foreach (LISTDB.LISTTABLERow masterRow in master.LISTTABLE.Rows)
            {
                LISTDB.LISTTABLERow row = listDB.LISTTABLE.FindByKEY(masterRow.KEY);
                if (row == null)
                {
                    // Lists the user does not have are copied whole, including CAN_ADD.
                    listDB.LISTTABLE.ImportRow(masterRow);
                    continue;
                }
                // The user's lines keep their order and text; only blank lines are dropped.
                List<string> lines = new List<string>(row.ITEMS.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
                List<string> values = new List<string>();
                foreach (string[] item in Split(row.ITEMS)) values.Add(item[0]);
                foreach (string[] item in Split(masterRow.ITEMS))
                {
                    // A master entry is appended only when its value is not already present, so
                    // the user's labels win for shared values.
                    if (!values.Contains(item[0])) lines.Add(item[0] + "\t" + item[1]);
                }
                row.ITEMS = string.Join("\n", lines.ToArray());
                // CAN_ADD always follows the master for the lists it defines. Changes stay in
                // memory until Save, and if this runs before Load, Load replaces them with the
                // file's contents.
                row.CAN_ADD = masterRow.CAN_ADD;
            }
        }
    }
}
