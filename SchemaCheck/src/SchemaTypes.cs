/*
 * Plain data types shared by the schema check: a two-value switch, a tab definition and an error
 * record. The error pane compares a TabPageSetting's Key with SchemaErrorClass.Kubun to decide
 * which errors a tab shows, so both must use the same KUBUN spelling. SchemaErrorClass has private
 * setters, so an error record is fixed once it is built.
 */
using System;
using System.Data;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// チェック対象のON/OFF
    /// </summary>
    public enum STargets
    {
        ON,
        OFF
    }

    /// <summary>
    /// エラー一覧のタブ(帳票グループ)設定
    /// </summary>
    public class TabPageSetting
    {
        /// <summary>キー (MainMenuのKUBUN)</summary>
        public string Key { get; set; }
        /// <summary>表示名</summary>
        public string DspText { get; set; }

        public TabPageSetting(string key_, string dspText_)
        {
            this.Key = key_;
            this.DspText = dspText_;
        }
    }

    /// <summary>
    /// チェック項目 (XSDで宣言された型・桁数・必須)
    /// </summary>
    public class Detail
    {
        /// <summary>対象フィールド (';'区切り)</summary>
        public string Fields { get; set; }
        /// <summary>必須</summary>
        public STargets Required { get; set; }
        /// <summary>型</summary>
        public Type DataType { get; set; }
        /// <summary>最大文字数 (-1:制限なし)</summary>
        public int MaxLength { get; set; }
    }

    /// <summary>
    /// チェックエラー1件
    /// </summary>
    public class SchemaErrorClass
    {
        /// <summary>帳票ID</summary>
        public string ID { get; private set; }
        /// <summary>区分 (MainMenuのKUBUN)</summary>
        public string Kubun { get; private set; }
        /// <summary>帳票名</summary>
        public string Text { get; private set; }
        /// <summary>フィールド番号</summary>
        public string FieldNo { get; private set; }
        /// <summary>明細行のVIEWIDX (単票項目は0)</summary>
        public int ViewIdx { get; private set; }
        /// <summary>明細行 (単票項目はnull)</summary>
        public DataRow Row { get; private set; }
        /// <summary>エラー内容</summary>
        public string Message { get; private set; }

        /// <summary>
        /// ViewIdx and Row come as a pair: 0 with a null Row for a single-form field, or a detail
        /// row's VIEWIDX with that row. The pane prints ViewIdx only when it is above 0 and passes
        /// Row to its SetCellValue handler.
        /// </summary>
        public SchemaErrorClass(string id_, string kubun_, string text_, string fieldNo_, int viewidx_, DataRow row_, string message_)
        {
            this.ID = id_;
            this.Kubun = kubun_;
            this.Text = text_;
            this.FieldNo = fieldNo_;
            this.ViewIdx = viewidx_;
            this.Row = row_;
            this.Message = message_;
        }
    }
}
