using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 入力セル（Row・RowList 上の１項目）。
    /// 文字列表現（.resx に書く形）: "項目番号,X,Y,幅,高さ[,ValueType[,属性[,MaxInt[,MaxLine]]]]"
    /// 例: "KOA024_T_3_1_1,120,4,90,18,Number,入力"。座標は Row の左上（明細は１行の左上）から。
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(TextConverter<Cell>))]
    public class Cell
    {
        public Cell()
        {
            FNo = "";
            Attribute = FieldAttribute.TextBox;
            MaxLine = 1;
        }

        /// <summary>項目番号（明細は FORMID_D_n_Cx）</summary>
        public string FNo { get; set; }
        public Rectangle Bounds { get; set; }
        public ValueType ValueType { get; set; }
        /// <summary>項目の初期属性（ComboBox ならリスト入力）</summary>
        public FieldAttribute Attribute { get; set; }
        /// <summary>１行の最大バイト数（0 は無制限）</summary>
        public int MaxInt { get; set; }
        public int MaxLine { get; set; }
        public bool MultiLine { get; set; }

        /// <summary>表示中の文字列（ReDraw で設定）</summary>
        [NonSerialized]
        private string text = "";
        public string Text
        {
            get { return text ?? ""; }
            set { text = value; }
        }

        public static Cell Parse(string s_)
        {
            Cell c = new Cell();
            string[] p = (s_ ?? "").Split(',');
            c.FNo = p[0].Trim();
            c.Bounds = TextConverter<Cell>.ParseRect(p, 1);
            if (p.Length > 5 && p[5].Trim() != "") c.ValueType = (ValueType)Enum.Parse(typeof(ValueType), p[5].Trim());
            if (p.Length > 6 && p[6].Trim() != "") c.Attribute = (FieldAttribute)Enum.Parse(typeof(FieldAttribute), p[6].Trim());
            if (p.Length > 7 && p[7].Trim() != "") c.MaxInt = int.Parse(p[7]);
            if (p.Length > 8 && p[8].Trim() != "") c.MaxLine = int.Parse(p[8]);
            c.MultiLine = c.MaxLine > 1;
            return c;
        }

        public override string ToString()
        {
            Rectangle r = Bounds;
            return string.Join(",", FNo, r.X, r.Y, r.Width, r.Height, ValueType, Attribute, MaxInt, MaxLine);
        }
    }

    /// <summary>
    /// 固定表示（見出し・罫線）。
    /// 文字列表現: "X,Y,幅,高さ[,枠[,配置[,文字]]]"（枠は Box か None、配置は ContentAlignment の名前、
    /// 文字はカンマを含んでよい）。空文字は何も描かないセル。例: "0,4,110,18,Box,MiddleLeft,社会保険料控除"
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(TextConverter<FixedCell>))]
    public class FixedCell
    {
        public FixedCell()
        {
            Text = "";
            Alignment = ContentAlignment.MiddleLeft;
        }

        public Rectangle Bounds { get; set; }
        public bool IsBox { get; set; }
        public ContentAlignment Alignment { get; set; }
        public string Text { get; set; }

        public static FixedCell Parse(string s_)
        {
            FixedCell f = new FixedCell();
            if (string.IsNullOrEmpty(s_)) return f;
            string[] p = s_.Split(new char[] { ',' }, 7);
            f.Bounds = TextConverter<FixedCell>.ParseRect(p, 0);
            f.IsBox = p.Length > 4 && p[4].Trim() == "Box";
            if (p.Length > 5 && p[5].Trim() != "") f.Alignment = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), p[5].Trim());
            if (p.Length > 6) f.Text = p[6];
            return f;
        }

        public override string ToString()
        {
            Rectangle r = Bounds;
            return string.Join(",", r.X, r.Y, r.Width, r.Height, IsBox ? "Box" : "None", Alignment, Text);
        }
    }

    /// <summary>
    /// Cell・FixedCell を文字列から作るコンバータ（.resx の値を平文で持つため）
    /// </summary>
    public class TextConverter<T> : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s == null) return base.ConvertFrom(context, culture, value);
            return typeof(T) == typeof(Cell) ? (object)Cell.Parse(s) : FixedCell.Parse(s);
        }

        internal static Rectangle ParseRect(string[] p_, int start_)
        {
            int[] v = new int[4];
            for (int i = 0; i < 4; i++)
            {
                if (p_.Length > start_ + i && p_[start_ + i].Trim() != "") v[i] = int.Parse(p_[start_ + i].Trim());
            }
            return new Rectangle(v[0], v[1], v[2], v[3]);
        }
    }
}
