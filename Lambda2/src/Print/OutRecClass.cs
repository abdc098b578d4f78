/*
 * FieldNameClass splits an underscore-separated field name into a tag, elements and a column, and
 * classifies it as a single item, a detail, a fixed detail row or a special name. OutRecClass
 * carries one layout line's text, area, font and print flags from DrawClass through its hooks to
 * drawing, and JyokenClass holds that line's condition values.
 */
using System.Drawing;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// フィールド名の種類
    /// </summary>
    public enum DataKind
    {
        /// <summary>単票項目 TAG_T_e1_e2_e3</summary>
        表,
        /// <summary>明細項目 TAG_D_n_Cm：明細テーブル TAGn の行を頁ごとに繰り返し印字する</summary>
        明細,
        /// <summary>明細の固定行 TAG_D_n_Cm_r：明細テーブル TAGn の r 行目（頁送りなし）</summary>
        要素要素,
        /// <summary>X_…、PRINT_PageCount、UNICOD_n など</summary>
        特殊,
    }

    /// <summary>
    /// フィールド名を タグ名・要素１～３・カラム に分解し、ToString で組み立て直すクラスです。
    /// </summary>
    public class FieldNameClass
    {
        private string name;
        private string tag = "";
        private string e1 = "";
        private string e2 = "";
        private string e3 = "";
        private string column = "";
        private DataKind kind = DataKind.特殊;

        /// <summary>
        /// "AB_T_1_2_3" becomes 表, "AB_D_1_C2" becomes 明細 with table "1" and column "C2", and
        /// "AB_D_1_C2_3" becomes 要素要素 with row "3". Any other name stays 特殊 with empty parts. A tag
        /// containing '_' splits into extra parts and so is also 特殊.
        /// </summary>
        public FieldNameClass(string name_)
        {
            name = name_;
            string[] p = name_.Split('_');
            if (p.Length == 5 && p[1] == "T")
            {
                kind = DataKind.表;
                tag = p[0]; e1 = p[2]; e2 = p[3]; e3 = p[4];
            }
            else if ((p.Length == 4 || p.Length == 5) && p[1] == "D" && p[3].StartsWith("C"))
            {
                kind = p.Length == 4 ? DataKind.明細 : DataKind.要素要素;
                tag = p[0]; e1 = p[2]; column = p[3];
                if (p.Length == 5) e3 = p[4];
            }
        }

        public string タグ名 { get { return tag; } }
        /// <summary>単票は区分、明細はテーブル番号</summary>
        public string 要素１ { get { return e1; } }
        public string 要素２ { get { return e2; } }
        /// <summary>単票は行、要素要素は明細の行番号（1～）。書き換えると ToString が変わる。</summary>
        public string 要素３ { get { return e3; } set { e3 = value; } }
        public string Column { get { return column; } }
        public DataKind _データ種類 { get { return kind; } }

        /// <summary>
        /// Recomposed from the parts, so a changed 要素３ is what the data is read by.
        /// </summary>
        public override string ToString()
        {
            switch (kind)
            {
                case DataKind.表:
                    return string.Format("{0}_T_{1}_{2}_{3}", tag, e1, e2, e3);
                case DataKind.明細:
                    return string.Format("{0}_D_{1}_{2}", tag, e1, column);
                case DataKind.要素要素:
                    return string.Format("{0}_D_{1}_{2}_{3}", tag, e1, column, e3);
            }
            // Special names come back exactly as given.
            return name;
        }
    }

    /// <summary>
    /// 印字条件
    /// </summary>
    public class JyokenClass
    {
        /// <summary>レイアウトで同じフィールドの印字を区別する値（"上"、"入力あり"…）。既定は空文字。</summary>
        public string 個別判定要素 = "";
        /// <summary>選択項目（丸印）のレコード</summary>
        public bool 選択項目;
    }

    /// <summary>
    /// １レコード分の出力内容です。DrawClass がレイアウトから作り、データを詰めて描きます。
    /// </summary>
    public class OutRecClass
    {
        public FieldNameClass FieldName;
        /// <summary>印字する行（複数行は Range を縦に等分）</summary>
        public string[] Text = new string[] { "" };
        /// <summary>行ごとの均等割付。少なくとも２行分ある。</summary>
        public bool[] IsJustify = new bool[2];
        /// <summary>
        /// Cleared by a hook to skip this line on this page.
        /// </summary>
        public bool IsPrint = true;
        /// <summary>
        /// Set by DrawClass.Draw with centred lines; numbers switch it to right alignment.
        /// </summary>
        public StringFormat Position;
        /// <summary>印字範囲（mm、用紙左上から）</summary>
        public RectangleF Range;
        public JyokenClass Jyoken = new JyokenClass();
        /// <summary>横方向の伸長率</summary>
        public float Stretch = 1f;
        /// <summary>Range と同じ単位（mm）のフォント</summary>
        public Font Font;
        /// <summary>負数：Text は絶対値、頭に△を付けて印字する</summary>
        public bool IsMinus;
    }
}
