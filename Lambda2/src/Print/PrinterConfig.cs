/*
 * Keeps two printer position offsets for one print mode and stores them in a text file shared by
 * all modes, one line per mode. The constructor loads the line for its mode, and the properties
 * let callers change the offsets. Save rewrites the file, keeping every other mode's line and
 * appending this mode's line last. Numbers are written and read with the invariant culture, so the
 * file parses the same under any regional settings.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷位置の調整（mm）。印刷の種類ごとに設定ファイル（ApplicationData\Hand\Lambda\PrinterConfig.txt、
    /// １行「種類=X,Y,X2,Y2」）に保存する。
    /// </summary>
    public class PrinterConfig
    {
        private PrintMode mode;
        private PointF printerAdjust;
        private PointF printerAdjust2;

        public static string FilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Hand", "Lambda", "PrinterConfig.txt");

        /// <summary>
        /// その種類の保存値を読む。保存がなければ調整なし。
        /// </summary>
        public PrinterConfig(PrintMode mode_)
        {
            mode = mode_;
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                // A line matches only on the full mode name plus "=", so a mode name that merely
                // begins another name does not match. If several lines match, the last one read
                // sets the values.
                if (!line.StartsWith(mode_ + "=")) continue;
                // After the "=" it expects four comma-separated numbers. With no matching line, or
                // no file, both offsets keep their zero default.
                string[] v = line.Substring(mode_.ToString().Length + 1).Split(',');
                printerAdjust = new PointF(Parse(v[0]), Parse(v[1]));
                printerAdjust2 = new PointF(Parse(v[2]), Parse(v[3]));
            }
        }

        private static float Parse(string s_)
        {
            return float.Parse(s_, CultureInfo.InvariantCulture);
        }

        public PrintMode PrintMode { get { return mode; } }
        /// <summary>位置調整（１枚目）</summary>
        public PointF PrinterAdjust { get { return printerAdjust; } set { printerAdjust = value; } }
        /// <summary>位置調整（A3 の２枚目）</summary>
        public PointF PrinterAdjust2 { get { return printerAdjust2; } set { printerAdjust2 = value; } }

        /// <summary>
        /// この種類の値を保存する（他の種類の行は残す）。
        /// </summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    if (!line.StartsWith(mode + "=")) lines.Add(line);
                }
            }
            lines.Add(string.Format(CultureInfo.InvariantCulture, "{0}={1},{2},{3},{4}", mode,
                printerAdjust.X, printerAdjust.Y, printerAdjust2.X, printerAdjust2.Y));
            File.WriteAllLines(FilePath, lines.ToArray());
        }
    }
}
