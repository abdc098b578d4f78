/*
 * Shared types for the library: enums for field attributes, product kinds, statuses and edit
 * actions; event-argument classes that carry a field number and a value or key to handlers; and a
 * framework exception that reports its whole inner-exception chain. Two static classes build a
 * value on first access, the executable's icon and a Japanese-era date format, then cache it and
 * return it afterwards. ListCell picks which copied cell feeds a target field, first by exact
 * field number, then by column prefix. The second namespace only reports the assembly version.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 項目属性（None が既定値＝未初期化）
    /// </summary>
    public enum FieldAttribute
    {
        /// <summary>
        /// Zero is the default of any unassigned FieldAttribute, so a field that was never set
        /// reads as None rather than Normal.
        /// </summary>
        None = 0,
        Normal,
        Indispensable,
        入力,
        上書入力,
        計算,
        表示,
        Disabled,
        ZeroDisabled,
        E_NORMAL2,
        EnableKNJ,
        TextBox,
        ComboBox,
    }

    /// <summary>
    /// 項目変更イベントの種類
    /// </summary>
    public enum EventType
    {
        値,
        属性,
    }

    /// <summary>
    /// 項目変更イベントの引数
    /// </summary>
    public class DataItemEventArgs : System.EventArgs
    {
        public DataItemEventArgs(EventType eventType_, string fieldName_, string oldValue_)
        {
            EventType = eventType_;
            FieldName = fieldName_;
            OldValue = oldValue_;
        }

        /// <summary>
        /// These are set only through the constructor, so handlers can read which field changed and
        /// its previous value but cannot alter them.
        /// </summary>
        public EventType EventType { get; private set; }
        public string FieldName { get; private set; }
        public string OldValue { get; private set; }
    }

    /// <summary>
    /// 製品種別（所得税 は ptShotoku の別名）
    /// </summary>
    public enum ProductType
    {
        None = 0,
        ptHojin,
        ptUchiwake,
        ptShotoku,
        ptSozoku,
        ptHotei,
        ptShohi,
        ptGenka,
        /// <summary>
        /// This name shares the numeric value of ptShotoku, so the two compare equal and
        /// Enum.ToString may return either name for that value.
        /// </summary>
        所得税 = ptShotoku,
    }

    /// <summary>データのステータス（X_STATUS）：通常・完了・申告済</summary>
    public enum DataStatusType { NORMAL, COMPLETE, SUBMITTED }

    public enum OldTSetVersionUpType { None, Shotoku }

    public enum DBType { Xml, CompressedXml }

    public enum Win32ErrorCode { Success = 0, AccessDenied = 5, SharingViolation = 32 }

    public enum CurrentDirecotryConfirmType { None }

    public enum DBEditType { Insert, Delete, Clear, InsertBegin, Copy, Paste }

    /// <summary>
    /// フレームワーク例外
    /// </summary>
    public class LambdaException : Exception
    {
        public LambdaException() { }
        public LambdaException(string message_) : base(message_) { }
        public LambdaException(string message_, Exception inner_) : base(message_, inner_) { }

        /// <summary>
        /// メッセージが空のときは内部例外のメッセージを返す
        /// </summary>
        public override string Message
        {
            get
            {
                // The fallback applies only when the stored message is empty. For example, new
                // LambdaException("", inner) reports inner's message.
                if (string.IsNullOrEmpty(base.Message) && InnerException != null) return InnerException.Message;
                return base.Message;
            }
        }

        /// <summary>
        /// 例外の詳細（メッセージ、内部例外、スタックトレース）
        /// </summary>
        public string GetExceptionDetailString()
        {
            StringBuilder sb = new StringBuilder();
            // The loop walks from this exception to the innermost one, so the outermost entry
            // comes first.
            for (Exception ex = this; ex != null; ex = ex.InnerException)
            {
                sb.AppendLine(ex.GetType().FullName + " : " + ex.Message);
                // StackTrace is null for an exception that was created but never thrown, so such
                // an entry adds only its type and message line.
                if (ex.StackTrace != null) sb.AppendLine(ex.StackTrace);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// 製品共通のプロパティ
    /// </summary>
    public static class LambdaMainProperty
    {
        public static ProductType ProductType { get; set; }

        private static Icon programIcon;

        /// <summary>
        /// 実行ファイルのアイコン
        /// </summary>
        public static Icon ProgramIcon
        {
            get
            {
                // The icon is extracted once and cached in programIcon, so later calls return the
                // same Icon instance.
                if (programIcon == null)
                {
                    // Any failure during extraction falls back to the stock application icon, so
                    // the getter does not throw.
                    try { programIcon = Icon.ExtractAssociatedIcon(Application.ExecutablePath); }
                    catch { programIcon = SystemIcons.Application; }
                }
                return programIcon;
            }
        }

        /// <summary>
        /// 申告の種類から申告区分番号（確定=1, 修正=2, 更正の請求=3, 準確定=4, その他0）
        /// </summary>
        public static int ShinkokuKubunNo(string shinkokuShurui_)
        {
            // Only these exact strings match. Null, strings with surrounding spaces and unknown
            // kinds all fall through to 0.
            switch (shinkokuShurui_)
            {
                case "確定": return 1;
                case "修正": return 2;
                case "更正の請求": return 3;
                case "準確定": return 4;
                default: return 0;
            }
        }
    }

    /// <summary>
    /// 和暦の書式
    /// </summary>
    public static class HandJapaneseCalendarFormat
    {
        private static DateTimeFormatInfo formatInfo;

        public static DateTimeFormatInfo FormatInfo
        {
            get
            {
                if (formatInfo == null)
                {
                    // The ja-JP format is cloned, so changing its calendar affects only this
                    // cached instance and not the culture object.
                    DateTimeFormatInfo info = (DateTimeFormatInfo)new CultureInfo("ja-JP").DateTimeFormat.Clone();
                    // JapaneseCalendar is one of ja-JP's optional calendars, which the Calendar
                    // setter requires for this culture; dates formatted with this info then use
                    // era years.
                    info.Calendar = new JapaneseCalendar();
                    formatInfo = info;
                }
                return formatInfo;
            }
        }
    }

    /// <summary>
    /// 計算前イベントの引数
    /// </summary>
    public class CalcEventArgs : System.EventArgs
    {
        public CalcEventArgs(string fNo_, string value_)
        {
            FNo = fNo_;
            Value = value_;
        }

        public string FNo { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Handlers can set this, like Value, so a subscriber can replace the value and mark the
        /// event as dealt with.
        /// </summary>
        public bool Handled { get; set; }
    }

    /// <summary>
    /// セル移動イベントの引数
    /// </summary>
    public class MoveEventArgs : System.EventArgs
    {
        public MoveEventArgs(string fNo_, KeyEventArgs keyEventArgs_)
        {
            FNo = fNo_;
            KeyEventArgs = keyEventArgs_;
        }

        public string FNo { get; set; }
        public KeyEventArgs KeyEventArgs { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// 行編集の可否（IsTop=上へ移動可、IsBottom=下へ移動可）
    /// </summary>
    public class RowEditState
    {
        public bool IsLength { get; set; }
        public bool IsInsert { get; set; }
        public bool IsDelete { get; set; }
        public bool IsCopy { get; set; }
        public bool IsPaste { get; set; }
        public bool IsTop { get; set; }
        public bool IsBottom { get; set; }
    }

    /// <summary>
    /// セル編集の可否
    /// </summary>
    public class CellEditState
    {
    }

    /// <summary>
    /// 行コピーの１セル分
    /// </summary>
    public class CopyCell
    {
        public CopyCell(string fieldNo_, FieldAttribute attr_, string value_)
        {
            FieldNo = fieldNo_;
            Attr = attr_;
            Value = value_;
        }

        public string FieldNo { get; set; }
        public FieldAttribute Attr { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// コピーしたセルの一覧
    /// </summary>
    public class ListCell<T> : List<T> where T : CopyCell
    {
        /// <summary>
        /// 項目のコピー元のセル：同じ項目番号か、別の行へ貼るときは同じ列（最後の要素だけが違う項目番号）のセル
        /// </summary>
        public CopyCell GetCopyCell(string fieldNo_)
        {
            // An exact field number wins. Only when none matches is the first cell with the same
            // column prefix used. For example, with copied cells A_3_1 and A_3_2 and target A_3_5,
            // there is no exact match, so A_3_1 is returned. The result is null when neither
            // search matches.
            return this.Find(c => c.FieldNo == fieldNo_) ?? this.Find(c => Column(c.FieldNo) == Column(fieldNo_));
        }

        private static string Column(string fieldNo_)
        {
            // This drops the last '_' and what follows it: "A_3_5" gives "A_3". A number without
            // '_' gives "", so it matches any other number without '_'.
            return fieldNo_.Substring(0, Math.Max(0, fieldNo_.LastIndexOf('_')));
        }
    }
}

namespace Hand.Fendevio.Lambda2
{
    public static class VersionClass
    {
        /// <summary>
        /// Lambda2.dll のバージョン
        /// </summary>
        public static string GetVersion()
        {
            // typeof(VersionClass) ties the result to the assembly that defines this class, not to
            // the running executable.
            return typeof(VersionClass).Assembly.GetName().Version.ToString();
        }
    }
}
