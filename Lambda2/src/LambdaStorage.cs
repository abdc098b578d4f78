//******************************************************************************
//
//	データファイルの保存・読込
//
//******************************************************************************
using System;
using System.Data;
using System.IO;
using System.IO.Compression;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データファイル：T（明細・MainMenu）と単一項目を DataSet の XML（スキーマ付き）で保存します。
    /// 単一項目はその帳票テーブルの１行目に、列の無い項目と属性・タグ・リスト設定は HashData テーブルに入ります。
    /// CompressedXml は gzip です（読込時は中身で判別）。
    /// </summary>
    public class LambdaStorage
    {
        /// <summary>列に入らない項目と属性などを入れるテーブル</summary>
        public const string HashDataTable = "HashData";
        /// <summary>
        /// Key in DataSet.ExtendedProperties under which recovery files record the path of the file
        /// they belong to; Open reads it back.
        /// </summary>
        private const string OriginalPathProperty = "FilePath";

        /// <summary>
        /// path_ に保存し、そのファイルを開いているファイルにします
        /// </summary>
        public virtual void Save(DataManager dm_, string path_)
        {
            // held is the stream kept open on the current file.
            FileStream held = dm_.DataFile as FileStream;
            bool same = held != null && SamePath(held.Name, path_);
            // Writing over the open file, whether found through that stream or through FilePath,
            // is refused while read-only; saving to another path is allowed and clears read-only
            // below.
            if (dm_.IsReadOnly && (same || SamePath(dm_.FilePath, path_)))
            {
                throw new LambdaException("LambdaStorage : 読取専用のため保存できません");
            }

            DataSet ds = BuildFile(dm_);
            // The held handle lets others only read, so a second writer on the same file would be
            // refused by the sharing mode; the file is truncated and rewritten through that
            // handle.
            if (same)
            {
                held.Position = 0;
                held.SetLength(0);
                WriteTo(dm_, ds, held);
                held.Flush();
            }
            else
            {
                using (FileStream fs = new FileStream(path_, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    WriteTo(dm_, ds, fs);
                }
                dm_.ReleaseFile();
                // The old handle is released and the new file kept open for read and write with
                // read-only sharing, which keeps other processes from writing to it.
                dm_.DataFile = new FileStream(path_, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
            }
            dm_.FilePath = path_;
            dm_.IsReadOnly = false;
            dm_.IsInUse = false;
            dm_.ReadOnlyErrorMode = Win32ErrorCode.Success;
            // Edition and version are taken from the X_Nendo and X_Version items just saved.
            dm_.FileEdition = dm_["X_Nendo"].S;
            dm_.FileVersion = dm_["X_Version"].S;
            dm_.Modified = false;
            // A failure to delete the recovery file does not fail the save.
            try { dm_.DeleteRecoveryFile(); }
            catch { }
        }

        /// <summary>
        /// path_ を開きます。他で使用中・書込不可なら読取専用。読込後に afterLoadProc を実行します
        /// </summary>
        public virtual void Load(DataManager dm_, string path_)
        {
            Open(dm_, path_, path_, false);
        }

        /// <summary>
        /// リカバリーファイルを開き、元のファイル名に戻します（Modified = true）
        /// </summary>
        internal void LoadRecovery(DataManager dm_, string recoveryPath_)
        {
            // A null path is replaced inside Open by the path stored in the recovery file.
            Open(dm_, recoveryPath_, null, true);
        }

        /// <summary>
        /// 開いているファイルを変えずに path_ へ書き出します（自動保存）
        /// </summary>
        internal void Write(DataManager dm_, string path_, bool recovery_)
        {
            DataSet ds = BuildFile(dm_);
            if (recovery_) ds.ExtendedProperties[OriginalPathProperty] = dm_.FilePath ?? "";
            // Writing goes to path_.tmp first, so the file at path_ is touched only after the new
            // content is complete.
            string tmp = path_ + ".tmp";
            using (FileStream fs = new FileStream(tmp, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                WriteTo(dm_, ds, fs);
            }
            if (File.Exists(path_)) File.Delete(path_);
            File.Move(tmp, path_);
        }

        private void Open(DataManager dm_, string readPath_, string filePath_, bool recovery_)
        {
            DataSet ds = new DataSet();
            // ReadWrite sharing allows reading a file that another handle, including this
            // program's own lock, holds open for writing.
            using (FileStream fs = new FileStream(readPath_, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                ReadFrom(dm_, ds, fs);
            }
            // A missing property gives an empty path, so the recovered data is loaded with no file
            // to lock.
            if (recovery_) filePath_ = Convert.ToString(ds.ExtendedProperties[OriginalPathProperty]);

            // ロックを取れなければ読取専用
            FileStream lockStream = null;
            bool readOnly = false;
            bool inUse = false;
            Win32ErrorCode error = Win32ErrorCode.Success;
            // No lock is taken when the path is empty or the file does not exist; the data then
            // opens writable with no DataFile.
            if (!string.IsNullOrEmpty(filePath_) && File.Exists(filePath_))
            {
                try
                {
                    lockStream = new FileStream(filePath_, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
                }
                catch (UnauthorizedAccessException)
                {
                    // Access denied makes the data read-only; any other IOException marks it
                    // read-only and in use, reported as a sharing violation.
                    readOnly = true;
                    error = Win32ErrorCode.AccessDenied;
                }
                catch (IOException)
                {
                    readOnly = true;
                    inUse = true;
                    error = Win32ErrorCode.SharingViolation;
                }
            }

            // IsReadOnly is cleared while Fill runs inside RunSilently, and only afterwards set
            // from the lock result.
            dm_.IsReadOnly = false;
            dm_.RunSilently(() => Fill(dm_, ds));
            dm_.FilePath = filePath_ ?? "";
            dm_.DataFile = lockStream;
            dm_.IsReadOnly = readOnly;
            dm_.IsInUse = inUse;
            dm_.ReadOnlyErrorMode = error;
            dm_.IsDataAlive = true;
            dm_.RecalculateFlag = false;
            // Recovered data and data from another edition count as unsaved changes.
            dm_.Modified = recovery_ || dm_.IsOldEdition;
            if (dm_.afterLoadProc != null)
            {
                dm_.RunSilently(() => dm_.afterLoadProc(dm_));
            }
        }

        /// <summary>
        /// 読み込んだ DataSet から項目と T（年度違いなら OldT）を作ります
        /// </summary>
        private static void Fill(DataManager dm_, DataSet ds_)
        {
            // The items and OldT, with its relations and tables, are emptied before loading.
            dm_.ClearItems();
            dm_.OldT.Clear();
            dm_.OldT.Relations.Clear();
            dm_.OldT.Tables.Clear();

            foreach (DataTable table in ds_.Tables)
            {
                if (!IsFieldTable(table) || table.Rows.Count == 0) continue;
                DataRow row = table.Rows[0];
                foreach (DataColumn col in table.Columns)
                {
                    // Only the first row of a field table is read, and only non-null columns:
                    // column ABCDEF_T_X of table ABCDEF fills item ABCDEF_T_X.
                    if (IsFieldColumn(table, col) && row[col] != DBNull.Value)
                    {
                        dm_[col.ColumnName].ESS = Convert.ToString(row[col]);
                    }
                }
            }
            DataTable hash = ds_.Tables[HashDataTable];
            if (hash != null)
            {
                // HashData rows come after the columns, so for a name found in both the HashData
                // text wins; attributes, tags and list settings are read only from here.
                foreach (DataRow row in hash.Rows)
                {
                    DataItem item = dm_[(string)row["NAME"]];
                    item.ESS = row["DATA"] as string ?? "";
                    // ATTR must hold the name of a FieldAttribute value.
                    item.EAA = (FieldAttribute)Enum.Parse(typeof(FieldAttribute), (string)row["ATTR"]);
                    item.Tag = row["TAG"] as string;
                    item.LName = row["LNAME"] as string;
                    item.LItems = row["LITEMS"] as string;
                }
            }

            dm_.FileEdition = dm_["X_Nendo"].S;
            dm_.FileVersion = dm_["X_Version"].S;
            // The file counts as an old edition only when it has an edition, the program has one,
            // and they differ: file 5 with Edition 6 is old, an empty file edition never is.
            dm_.IsOldEdition = dm_.FileEdition != "" && dm_.Edition != 0 && dm_.FileEdition != dm_.Edition.ToString();

            foreach (DataTable table in dm_.T.Tables)
            {
                // Rows of every T table are cleared even for an old edition, so T then stays empty
                // while the file's tables go to OldT.
                table.Clear();
            }
            foreach (DataTable table in ds_.Tables)
            {
                if (table.TableName == HashDataTable || IsFieldTable(table)) continue;
                if (dm_.IsOldEdition)
                {
                    dm_.OldT.Tables.Add(table.Copy());
                    continue;
                }
                // Tables unknown to T are added whole; known ones are merged row by row by column
                // name, dropping columns T lacks and leaving null values at the new row's
                // defaults.
                DataTable dest = dm_.T.Tables[table.TableName];
                if (dest == null)
                {
                    dm_.T.Tables.Add(table.Copy());
                    continue;
                }
                foreach (DataRow row in table.Rows)
                {
                    DataRow newRow = dest.NewRow();
                    foreach (DataColumn col in table.Columns)
                    {
                        if (dest.Columns.Contains(col.ColumnName) && row[col] != DBNull.Value)
                        {
                            newRow[col.ColumnName] = row[col];
                        }
                    }
                    dest.Rows.Add(newRow);
                }
            }
            // Loaded rows are marked unchanged.
            dm_.T.AcceptChanges();
        }

        /// <summary>
        /// 保存用の DataSet（T の写しに単一項目と HashData を加えたもの）
        /// </summary>
        private static DataSet BuildFile(DataManager dm_)
        {
            // Works on a copy, so clearing the field tables below leaves T untouched.
            DataSet ds = dm_.T.Copy();
            // 製品のスキーマを読むと T の名前がスキーマの名前になるので、ファイルは常に LambdaData（一覧が判別に使います）
            ds.DataSetName = "LambdaData";
            foreach (DataTable table in ds.Tables)
            {
                if (!IsFieldTable(table)) continue;
                table.Clear();
                foreach (DataColumn col in table.Columns)
                {
                    // Nullable columns lose their defaults, so the single row added below holds
                    // DBNull for every item not written.
                    if (col.AllowDBNull) col.DefaultValue = DBNull.Value;
                }
            }

            DataTable hash = ds.Tables.Add(HashDataTable);
            foreach (string name in new string[] { "NAME", "DATA", "ATTR", "TAG", "LNAME", "LITEMS" })
            {
                hash.Columns.Add(name, typeof(string));
            }

            foreach (DataItem item in dm_.Items)
            {
                string name = item.FieldName;
                // plain means no attribute, tag or list settings.
                bool plain = item.EAA == FieldAttribute.None && item.Tag == null && item.LName == null && item.LItems == null;
                // 読んだだけで作られた空の項目は保存しない
                if (plain && string.IsNullOrEmpty(item.S)) continue;
                bool stored = false;
                // Names with _T_ at positions 6 to 8 go to the table named by their first six
                // characters, for example ABCDEF_T_X into column ABCDEF_T_X of table ABCDEF.
                if (name.Length > 9 && name.Substring(6, 3) == "_T_")
                {
                    DataTable table = ds.Tables[name.Substring(0, 6)];
                    if (table != null && IsFieldTable(table) && table.Columns.Contains(name))
                    {
                        // The single row is created when the first item is stored.
                        if (table.Rows.Count == 0) table.Rows.Add(table.NewRow());
                        try
                        {
                            // An empty value is saved as DBNull.
                            table.Rows[0][name] = string.IsNullOrEmpty(item.S) ? (object)DBNull.Value : item.S;
                            stored = true;
                        }
                        catch (Exception)
                        {
                            // 列の型に合わない値は HashData へ
                        }
                    }
                }
                // HashData also gets any item with attributes, a tag or list settings even when
                // its value sits in a column; Fill then applies the HashData copy last.
                if (!stored || !plain)
                {
                    hash.Rows.Add(name, item.S, item.EAA.ToString(), item.Tag, item.LName, item.LItems);
                }
            }
            return ds;
        }

        /// <summary>単一項目の帳票テーブル（FORMID_T_… 列を持つ）</summary>
        private static bool IsFieldTable(DataTable table_)
        {
            // Only six-character names qualify, matching the six-character prefix BuildFile takes
            // from item names.
            if (table_.TableName.Length != 6) return false;
            foreach (DataColumn col in table_.Columns)
            {
                if (IsFieldColumn(table_, col)) return true;
            }
            return false;
        }

        private static bool IsFieldColumn(DataTable table_, DataColumn col_)
        {
            return col_.ColumnName.StartsWith(table_.TableName + "_T_", StringComparison.Ordinal);
        }

        private static void WriteTo(DataManager dm_, DataSet ds_, Stream stream_)
        {
            // Compression needs both SaveDBType CompressedXml and IsCompress; otherwise plain XML
            // is written.
            if (dm_.SaveDBType == DBType.CompressedXml && dm_.IsCompress)
            {
                // leaveOpen true keeps the caller's stream open after the gzip stream is disposed,
                // which Save needs to Flush the held stream; disposing gz writes the gzip trailer.
                using (GZipStream gz = new GZipStream(stream_, CompressionMode.Compress, true))
                {
                    ds_.WriteXml(gz, XmlWriteMode.WriteSchema);
                }
            }
            else
            {
                ds_.WriteXml(stream_, XmlWriteMode.WriteSchema);
            }
        }

        private static void ReadFrom(DataManager dm_, DataSet ds_, Stream stream_)
        {
            MemoryStream buffer = new MemoryStream();
            // The whole file is buffered so its first bytes can be checked before parsing.
            stream_.CopyTo(buffer);
            buffer.Position = 0;
            // 0x1F 0x8B is the gzip header, so the format is detected from the content, not from
            // settings or the file extension.
            bool compressed = buffer.Length > 2 && buffer.GetBuffer()[0] == 0x1F && buffer.GetBuffer()[1] == 0x8B;
            // The detected format is recorded in LoadDBType.
            dm_.LoadDBType = compressed ? DBType.CompressedXml : DBType.Xml;
            if (compressed)
            {
                using (GZipStream gz = new GZipStream(buffer, CompressionMode.Decompress))
                {
                    ds_.ReadXml(gz, XmlReadMode.ReadSchema);
                }
            }
            else
            {
                ds_.ReadXml(buffer, XmlReadMode.ReadSchema);
            }
        }

        private static bool SamePath(string a_, string b_)
        {
            // Empty paths never match.
            if (string.IsNullOrEmpty(a_) || string.IsNullOrEmpty(b_)) return false;
            // Full paths are compared ignoring case, so relative and absolute forms of one file
            // are equal.
            return string.Equals(Path.GetFullPath(a_), Path.GetFullPath(b_), StringComparison.OrdinalIgnoreCase);
        }
    }
}
