//******************************************************************************
//
//	データファイルの一覧・一括処理（データを開く・削除・ステータス変更・一括変更・繰越の画面で共用）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データファイルの判別・項目の読み取りと、複数ファイルへの一括処理
    /// </summary>
    public static class DataFileUtility
    {
        /// <summary>
        /// Stays null until a screen assigns a folder, and while null the getter falls back to the
        /// default.
        /// </summary>
        private static string dataFolder;

        /// <summary>
        /// データのフォルダ（既定はプログラムのフォルダの Data。画面でフォルダを変えると以後その場所）
        /// </summary>
        public static string DataFolder
        {
            // The default is recomputed on each get from Application.StartupPath as long as no
            // folder has been set.
            get { return dataFolder ?? Path.Combine(Application.StartupPath, "Data"); }
            set { dataFolder = value; }
        }

        /// <summary>
        /// ファイルの先頭を読みます（gzip なら展開して）。読めなければ ""
        /// </summary>
        private static string ReadHead(string path_)
        {
            // Any failure to open or read gives "", so IsDataFile returns false for that file.
            try
            {
                using (FileStream fs = new FileStream(path_, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    Stream s = fs;
                    // Checks the gzip magic bytes 1F 8B. If the first byte does not match, the
                    // second is not read because of the short-circuit.
                    if (fs.ReadByte() == 0x1F && fs.ReadByte() == 0x8B)
                    {
                        s = new GZipStream(fs, CompressionMode.Decompress);
                    }
                    // Rewinding works because the GZipStream has not read anything yet, so
                    // decompression starts at the gzip header.
                    fs.Position = 0;
                    // Only the first 256 bytes are inspected, after decompression when the file is
                    // gzip; Read may return fewer.
                    byte[] buffer = new byte[256];
                    int length = s.Read(buffer, 0, buffer.Length);
                    return Encoding.UTF8.GetString(buffer, 0, Math.Max(length, 0));
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Lambda のデータファイル（DataSet LambdaData の XML、または その gzip）か
        /// </summary>
        public static bool IsDataFile(string path_)
        {
            // The root element name must therefore appear within those first 256 bytes for the
            // file to count as data.
            return ReadHead(path_).Contains("<LambdaData");
        }

        /// <summary>
        /// フォルダのデータファイル（名前順）。フォルダが無ければ空
        /// </summary>
        public static List<string> GetDataFiles(string folder_)
        {
            List<string> files = new List<string>();
            if (!string.IsNullOrEmpty(folder_) && Directory.Exists(folder_))
            {
                // Only files directly in the folder are checked, not subfolders, and each one is
                // opened to test its head.
                foreach (string path in Directory.GetFiles(folder_))
                {
                    if (IsDataFile(path))
                    {
                        files.Add(path);
                    }
                }
            }
            // Sorted by ordinal comparison that ignores case, so "b.xml" and "B.xml" sort
            // together.
            files.Sort(StringComparer.OrdinalIgnoreCase);
            return files;
        }

        /// <summary>
        /// ファイルを開かずに、HashData に保存された項目（X_STATUS など）の値を読みます。無ければ ""
        /// </summary>
        public static string GetFieldValue(string path_, string fieldName_)
        {
            try
            {
                using (FileStream fs = new FileStream(path_, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Uses the same gzip detection as ReadHead, so compressed and plain files are
                    // read alike.
                    bool compressed = fs.ReadByte() == 0x1F && fs.ReadByte() == 0x8B;
                    fs.Position = 0;
                    Stream s = compressed ? (Stream)new GZipStream(fs, CompressionMode.Decompress) : fs;
                    using (XmlReader reader = XmlReader.Create(s))
                    {
                        // Each HashData row element is read as a subtree holding NAME and DATA
                        // children, and the first row whose NAME equals fieldName_ wins.
                        while (reader.ReadToFollowing(LambdaStorage.HashDataTable))
                        {
                            string name = null;
                            // A matching row without a DATA element returns "".
                            string data = "";
                            using (XmlReader row = reader.ReadSubtree())
                            {
                                while (row.Read())
                                {
                                    if (row.NodeType != XmlNodeType.Element) continue;
                                    if (row.Name == "NAME") name = row.ReadElementContentAsString();
                                    else if (row.Name == "DATA") data = row.ReadElementContentAsString();
                                }
                            }
                            if (name == fieldName_) return data;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached when no row matches or when reading or parsing throws.
            return "";
        }

        /// <summary>
        /// 一括処理用のデータ管理：開いているデータ（template_）と同じスキーマ・製品設定・処理を持ち、
        /// 自動保存しないもの（製品名を持たないので、保存時に開いているデータのリカバリーファイルを消しません）
        /// </summary>
        public static DataManager CreateWorkDataManager(DataManager template_)
        {
            DataManager dm = new DataManager();
            // Cloning the DataSet copies its structure but no rows, so the work manager starts
            // with an empty schema that matches the open data.
            dm.T.Merge(template_.T.Clone());
            dm.Edition = template_.Edition;
            dm.Version = template_.Version;
            dm.Ban = template_.Ban;
            dm.OldTSetVersionUpType = template_.OldTSetVersionUpType;
            dm.InitialShinkokuKubun = template_.InitialShinkokuKubun;
            dm.SaveDBType = template_.SaveDBType;
            dm.IsCompress = template_.IsCompress;
            dm.StorageForLoad = template_.StorageForLoad;
            dm.StorageForSave = template_.StorageForSave;
            dm.calculateAllExecute = template_.calculateAllExecute;
            dm.calculatePartExecute = template_.calculatePartExecute;
            dm.afterLoadProc = template_.afterLoadProc;
            dm.getListNameProc = template_.getListNameProc;
            dm.getDenshiListProc = template_.getDenshiListProc;
            dm.MessageMan = template_.MessageMan;
            dm.MessageManKobetu = template_.MessageManKobetu;
            // An interval of zero is what keeps the work manager from saving on its own.
            dm.AutoSaveInterval = TimeSpan.Zero;
            return dm;
        }

        /// <summary>
        /// 各ファイルを読み込み、proc_ を行って save_(読み込んだパス) に保存します。
        /// 上書きするファイルが使用中のときと失敗したときは飛ばし、その理由を結果に残します。
        /// </summary>
        /// <returns>ファイルごとの結果（"ファイル名：結果"）</returns>
        public static List<string> Execute(DataManager template_, IEnumerable<string> files_, Action<DataManager> proc_, Func<string, string> savePath_)
        {
            List<string> results = new List<string>();
            foreach (string path in files_)
            {
                // A fresh manager for each file keeps no data from one file leaking into the next.
                DataManager dm = CreateWorkDataManager(template_);
                string name = Path.GetFileName(path);
                try
                {
                    dm.Load(path);
                    // savePath_ decides where the result goes; returning the same path means the
                    // file is overwritten.
                    string savePath = savePath_(path);
                    // A file loaded read-only (in use) is skipped only when it would be
                    // overwritten.
                    if (dm.IsReadOnly && savePath == path)
                    {
                        results.Add(name + "：使用中のため処理できませんでした");
                        continue;
                    }
                    // 別のファイルに保存するときは、元が使用中でも読んだ内容から作ります
                    dm.IsReadOnly = false;
                    // An exception from Load, proc_ or Save is recorded with its message for that
                    // file, and the loop moves on.
                    proc_(dm);
                    dm.Save(savePath);
                    results.Add(name + "：" + (savePath == path ? "処理しました" : Path.GetFileName(savePath) + " に保存しました"));
                }
                catch (Exception ex)
                {
                    results.Add(name + "：" + ex.Message);
                }
                finally
                {
                    // Runs for every file, including after the continue and after an exception.
                    dm.ReleaseFile();
                }
            }
            return results;
        }

        /// <summary>
        /// folder_ に name_ で置けるパス（同名があれば「名前(2)」…）
        /// </summary>
        public static string GetFreePath(string folder_, string name_)
        {
            // Numbering always starts from the original name: if "a.xml" and "a(2).xml" both
            // exist, the result is "a(3).xml".
            string path = Path.Combine(folder_, name_);
            for (int i = 2; File.Exists(path); i++)
            {
                path = Path.Combine(folder_, Path.GetFileNameWithoutExtension(name_) + "(" + i + ")" + Path.GetExtension(name_));
            }
            return path;
        }
    }
}
