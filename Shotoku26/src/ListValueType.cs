using System.Collections.Generic;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 明細行の項目の値の型。1行目の項目で登録し、どの行の項目名（最後の "_" 以降が行番号）でも引けます。
    /// </summary>
    public class ListValueType<T> : List<T> where T : DefaultValueType
    {
        public Hand.Fendevio.Lambda.Controls.ValueType GetValueType(string fieldNo_)
        {
            // fieldNo_ must contain "_", or Substring throws. "ABC_3" and the stored "ABC_1" both
            // reduce to "ABC". The first match wins.
            string column = fieldNo_.Substring(0, fieldNo_.LastIndexOf('_'));
            foreach (T item in this)
            {
                if (item.FieldNo.Substring(0, item.FieldNo.LastIndexOf('_')) == column) return item.Type;
            }
            throw new KeyNotFoundException(fieldNo_);
        }
    }
}
