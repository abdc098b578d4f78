//******************************************************************************
//
//	共通関数（画面以外）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 共通関数。画面関係のメンバーは別ファイルの partial にあります
    /// </summary>
    public static partial class Utility
    {
        /// <summary>
        /// This table has no columns and is never filled. Each NewRow call returns a fresh,
        /// detached row that belongs to no collection.
        /// </summary>
        private static readonly DataTable dummyTable = new DataTable("DUMMY");

        /// <summary>
        /// 下位 digits_ 桁を切り捨て（0 に向けて）
        /// </summary>
        public static decimal RoundDown(decimal value_, int digits_)
        {
            decimal unit = Unit(digits_);
            // Divide by the unit, drop the fraction, then multiply back. For example, 1234.5 with
            // 2 digits: the unit is 100, 12.345 truncates to 12, giving 1200; -1234.5 gives -1200.
            return Math.Truncate(value_ / unit) * unit;
        }

        /// <summary>
        /// 下位 digits_ 桁を切り上げ（0 から離れる向きに）
        /// </summary>
        public static decimal RoundUp(decimal value_, int digits_)
        {
            decimal unit = Unit(digits_);
            // Works on the absolute value and reapplies the sign, so negatives also round away
            // from zero. For example, 1201 with 2 digits gives 1300 and -1201 gives -1300; zero
            // stays zero because its sign is 0.
            return Math.Sign(value_) * Math.Ceiling(Math.Abs(value_) / unit) * unit;
        }

        private static decimal Unit(int digits_)
        {
            decimal unit = 1;
            // Builds 10 to the power digits_ by repeated multiplication. Zero or negative digits
            // give 1, and more than 28 digits overflow decimal and throw.
            for (int i = 0; i < digits_; i++) unit *= 10;
            return unit;
        }

        public static decimal NegativeToZero(decimal value_)
        {
            return value_ < 0 ? 0 : value_;
        }

        public static int NegativeToZero(int value_)
        {
            return value_ < 0 ? 0 : value_;
        }

        public static decimal PositiveToZero(decimal value_)
        {
            return value_ > 0 ? 0 : value_;
        }

        /// <summary>
        /// 計算で書いてよい項目か（入力・上書入力、読取専用は不可）
        /// </summary>
        public static bool DataFieldInputCheck(DataManager dm_, string fieldName_)
        {
            FieldAttribute a = dm_[fieldName_].A;
            // Returns false whenever the data manager is read-only. Otherwise it is false only for
            // the two attribute values tested here.
            return !dm_.IsReadOnly && a != FieldAttribute.入力 && a != FieldAttribute.上書入力;
        }

        /// <summary>
        /// 和暦（元号名・略号・英字）を日付に。不正な値は例外
        /// </summary>
        public static DateTime WarekiToDateTime(string era_, string yy_, string mm_, string dd_)
        {
            int baseYear;
            // Full names, one-character abbreviations and Latin letters in either case are
            // accepted after trimming. Null is treated as empty and reaches the exception.
            switch ((era_ ?? "").Trim())
            {
                case "明治": case "明": case "M": case "m": baseYear = 1868; break;
                case "大正": case "大": case "T": case "t": baseYear = 1912; break;
                case "昭和": case "昭": case "S": case "s": baseYear = 1926; break;
                case "平成": case "平": case "H": case "h": baseYear = 1989; break;
                case "令和": case "令": case "R": case "r": baseYear = 2019; break;
                default: throw new LambdaException("Utility : 元号が不正です " + era_);
            }
            int yy = int.Parse(yy_);
            if (yy < 1) throw new LambdaException("Utility : 年が不正です " + yy_);
            // Year 1 of an era is its base year: yy 1 gives baseYear and yy 10 gives baseYear + 9.
            // Non-numeric parts throw from int.Parse, and an impossible month or day throws from
            // the DateTime constructor.
            return new DateTime(baseYear + yy - 1, int.Parse(mm_), int.Parse(dd_));
        }

        /// <summary>
        /// ２項目の内容（値・属性・タグ・リスト設定）を入れ替えます。名前は入れ替えません
        /// </summary>
        public static void ChangeTreeData(DataManager dm_, string fieldNameA_, string fieldNameB_)
        {
            if (dm_.IsReadOnly) return;
            DataItem a = dm_[fieldNameA_];
            DataItem b = dm_[fieldNameB_];
            DataItem tmp = new DataItem(dm_, fieldNameA_);
            a.CopyTo(tmp);
            b.CopyTo(a);
            tmp.CopyTo(b);
            // The names are set back after the copies, so each item keeps its own field name
            // whatever CopyTo carried over.
            a.FieldName = fieldNameA_;
            b.FieldName = fieldNameB_;
            dm_.Modified = true;
        }

        /// <summary>
        /// リストの引数用のダミー行
        /// </summary>
        public static DataRow GetDummyDataRow()
        {
            return dummyTable.NewRow();
        }

        /// <summary>
        /// OldT の同名テーブルの行を T へ移します（列は名前で対応、新しい列は既定値）。
        /// excludeTables_ のテーブルは移しません。clearOldT_ なら移行後に OldT を空にします
        /// </summary>
        public static bool MoveToNewDB(DataManager dm_, List<string> excludeTables_, bool clearOldT_)
        {
            try
            {
                foreach (DataTable oldTable in dm_.OldT.Tables)
                {
                    DataTable table = dm_.T.Tables[oldTable.TableName];
                    // Tables that exist only in OldT, or that are excluded, are skipped. Tables
                    // that exist only in T are left untouched.
                    if (table == null || (excludeTables_ != null && excludeTables_.Contains(oldTable.TableName))) continue;
                    foreach (DataRow oldRow in oldTable.Rows)
                    {
                        // Deleted rows are skipped because reading their current values throws.
                        if (oldRow.RowState == DataRowState.Deleted) continue;
                        DataRow row = table.NewRow();
                        foreach (DataColumn col in oldTable.Columns)
                        {
                            // Only columns present in both tables are copied, and null values are
                            // not copied, so the new row keeps T's defaults for those columns.
                            if (table.Columns.Contains(col.ColumnName) && oldRow[col] != DBNull.Value)
                            {
                                row[col.ColumnName] = oldRow[col];
                            }
                        }
                        table.Rows.Add(row);
                    }
                }
                if (clearOldT_)
                {
                    dm_.OldT.Clear();
                    dm_.OldT.Relations.Clear();
                    dm_.OldT.Tables.Clear();
                }
                dm_.Modified = true;
                return true;
            }
            catch (Exception)
            {
                // Any exception returns false, and rows already added to T before the failure
                // remain there.
                return false;
            }
        }

        /// <summary>
        /// 同じ製品がすでに起動しているか。一時フォルダの（製品名）.lock に起動中のプロセスIDと開始時刻を記録し、
        /// そのプロセスがまだ動いていれば true
        /// </summary>
        public static bool IsDuplexExecution(string productName_)
        {
            string path = Path.Combine(Path.GetTempPath(), productName_ + ".lock");
            Process current = Process.GetCurrentProcess();
            try
            {
                // The record has the form "pid ticks". A missing or malformed file matches nothing
                // and is overwritten below.
                string[] record = File.Exists(path) ? File.ReadAllText(path).Split(' ') : new string[0];
                int pid;
                long start;
                if (record.Length == 2 && int.TryParse(record[0], out pid) && long.TryParse(record[1], out start) && pid != current.Id)
                {
                    // GetProcessById throws ArgumentException when no such process is running;
                    // that is the only exception type caught here.
                    Process other = Process.GetProcessById(pid);
                    // プロセスIDの再利用と区別するため開始時刻も比べる
                    if (!other.HasExited && Math.Abs(other.StartTime.ToUniversalTime().Ticks - start) < TimeSpan.TicksPerSecond) return true;
                }
            }
            catch (ArgumentException)
            {
                // 記録のプロセスは終了している
            }
            // Reached whenever no live second instance was found, so this process takes over the
            // lock file. When true is returned, the file is left as it is.
            File.WriteAllText(path, current.Id + " " + current.StartTime.ToUniversalTime().Ticks);
            return false;
        }
    }
}
