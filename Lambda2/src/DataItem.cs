//******************************************************************************
//
//	アイテムタグの値を保持するクラス
//
//******************************************************************************
using System;

namespace Hand.Fendevio.Lambda
{
    public class DataItem
    {
        /// <summary>
        /// The name handed to the owner's list delegates by L and LV and reported in change events.
        /// </summary>
        private string fieldName;
        private FieldAttribute attribute;
        /// <summary>
        /// Starts empty, so before any write the typed getters return their zero value: false, 0,
        /// or DateTime.MinValue.
        /// </summary>
        private string data = string.Empty;
        private string tag;
        private string listtag;
        private string listItems;
        /// <summary>
        /// Supplies IsReadOnly, the Modified flag and OnDataItemChange; CopyTo does not copy it and
        /// nothing in this class reassigns it after construction.
        /// </summary>
        private DataManager owner;

        /// <summary>
        /// Every setter reads owner, so a null owner_ makes the first assignment throw
        /// NullReferenceException.
        /// </summary>
        public DataItem(DataManager owner_,string fieldName_)
        {
            owner = owner_;
            fieldName = fieldName_;
        }

        /// <summary>
        /// Shared write path for SC and G. It ignores read-only owners and values equal to the
        /// current text; otherwise it stores the value, marks the owner Modified and raises a 値
        /// change event carrying the old text.
        /// </summary>
        private void setData(string value_)
        {
            if(owner.IsReadOnly) return;

            // string.Equals is ordinal and accepts null on either side, so writing null over empty
            // text still counts as a change.
            if(!string.Equals(data,value_))
            {
                string oldValue = data;

                try
                {
                    // Modified is set before the event and the catch does not reset it, so a
                    // handler that throws leaves the owner marked modified while data is restored.
                    owner.Modified = true;
                    data = value_;

                    // Handlers run after data already holds the new value, so they read the new
                    // text from this item and the old text from the event arguments.
                    owner.OnDataItemChange(this,new DataItemEventArgs(EventType.値,fieldName,oldValue));
                }
                catch
                {
                    // Only the value is rolled back; the exception goes on to the caller of SC or
                    // G.
                    data = oldValue;
                    throw;
                }
            }
        }


        /// <summary>
        /// ほかのＤａｔａＩｔｅｍにコピー
        /// </summary>
        /// <param name="destItem_"></param>
        public void CopyTo(DataItem destItem_)
        {
            // Copies the value, attribute, tag and list settings straight into the fields,
            // bypassing the destination owner's read-only state, Modified flag and change events;
            // the destination keeps its own owner.
            destItem_.fieldName = this.fieldName;
            destItem_.data = this.data;
            destItem_.attribute = this.attribute;
            destItem_.tag = this.tag;
            destItem_.listtag = this.listtag;
            destItem_.listItems = this.listItems;
        }


        public override string ToString()
        {
            // A null field name or null data appears as empty text in the concatenation.
            return "field : " + fieldName + ", data : " + data + ", attribute : " + attribute.ToString();
        }

        /// <summary>
        /// 属性取得
        /// </summary>
        /// <returns>即値</returns>
        public FieldAttribute A
        {
            get
            {
                return attribute;
            }

            set
            {
                // On a read-only owner the assignment is silently dropped; unlike AC, this setter
                // neither marks Modified nor raises an event.
                if(!owner.IsReadOnly)
                {
                    attribute = value;
                }
            }
        }

        /// <summary>
        /// 属性エクスポート
        /// </summary>
        /// <returns>即値</returns>
        public FieldAttribute EAA
        {
            get
            {
                return attribute;
            }

            set
            {
                // Writes the attribute even when the owner is read-only, with no Modified flag and
                // no event.
                attribute = value;
            }
        }

        /// <summary>
        /// 属性セッテング
        /// </summary>
        /// <returns>即値</returns>
        public FieldAttribute AC
        {
            set
            {
                // Read-only owners and unchanged attributes return before Modified or the event is
                // touched.
                if(owner.IsReadOnly) return;

                if(attribute == value) return;

                FieldAttribute oldValue = attribute;
                try
                {
                    // Leaving the default attribute, as when one is first assigned, does not mark
                    // the owner modified; any later change does.
                    if(attribute != default(FieldAttribute)) owner.Modified = true;

                    attribute = value;

                    // The previous attribute is passed as text in the slot the value event uses
                    // for the old value.
                    owner.OnDataItemChange(this,new DataItemEventArgs(EventType.属性,fieldName,oldValue.ToString()));
                }
                catch
                {
                    // If a handler throws, the attribute is restored, but Modified stays set if
                    // the line above set it.
                    attribute = oldValue;
                    throw;
                }
            }
        }

        /// <summary>
        /// ブール項目値取得
        /// 2010/02/24 エラー時falseを返していた処理を廃止
        /// </summary>
        /// <returns>即値</returns>
        public bool B
        {
            get
            {
                try
                {
                    // Empty or null text reads as false. Other text goes to bool.Parse, which
                    // accepts "True" or "False" in any case with surrounding white space and
                    // throws FormatException for anything else, such as "1".
                    return (!string.IsNullOrEmpty(data) ? bool.Parse(data) : false);
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    // A read-only owner or the 上書入力 or 入力 attribute makes the write a silent
                    // no-op.
                    if(!owner.IsReadOnly && attribute != FieldAttribute.上書入力 && attribute != FieldAttribute.入力)
                    {
                        // Only this typed setter updates Modified, and only when the text differs,
                        // so writing true over "True" leaves the flag as it was; no change event
                        // is raised.
                        owner.Modified |= (data != value.ToString());
                        data = value.ToString();
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// １２バイト数値項目値取得
        /// 2010/02/24 エラー時０を返していた処理を廃止
        /// </summary>
        /// <returns>即値</returns>
        public decimal C
        {
            get
            {
                try
                {
                    // decimal.Parse uses the current culture, so text written under one culture's
                    // decimal separator can fail to parse under another.
                    return (!string.IsNullOrEmpty(data) ? decimal.Parse(data) : (decimal)0);
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    if(!owner.IsReadOnly && attribute != FieldAttribute.上書入力 && attribute != FieldAttribute.入力)
                    {
                        // Zero of any scale is stored as "0": 0.00m != 0 is false, so the value
                        // becomes "0" rather than "0.00". Unlike B, this setter does not mark the
                        // owner modified.
                        data = (value != 0 ? value.ToString() : "0");
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// ダブル項目値取得
        /// 2010/02/24 エラー時０を返していた処理を廃止
        /// </summary>
        /// <returns>即値</returns>
        public double D
        {
            get
            {
                try
                {
                    // Empty text reads as 0. Other text is parsed with the current culture and
                    // throws FormatException when it is not a number.
                    return (!string.IsNullOrEmpty(data) ? double.Parse(data) : (double)0);
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    if(!owner.IsReadOnly && attribute != FieldAttribute.上書入力 && attribute != FieldAttribute.入力)
                    {
                        // Negative zero compares equal to 0 and is stored as "0"; other values use
                        // the default, culture-dependent ToString.
                        data = (value != 0 ? value.ToString() : "0");
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 年月日項目値取得
        /// 2010/02/24 エラー時Date.MinValueを返していた処理を廃止
        /// </summary>
        /// <returns>即値</returns>
        public DateTime DT
        {
            get
            {
                try
                {
                    // Empty text reads as DateTime.MinValue; other text is parsed with the current
                    // culture.
                    return (!string.IsNullOrEmpty(data) ? DateTime.Parse(data) : DateTime.MinValue);
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    if(!owner.IsReadOnly && attribute != FieldAttribute.上書入力 && attribute != FieldAttribute.入力)
                    {
                        // The default ToString drops fractional seconds, so a value written here
                        // and read back through DT loses its milliseconds.
                        data = value.ToString();
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        public string FieldName
        {
            get
            {
                return fieldName;
            }
            set
            {
                // Later L and LV wrappers and change events use the new name, while wrappers
                // already created keep the old one.
                if(!owner.IsReadOnly)
                {
                    fieldName = value;
                }
            }
        }
        
        /// <summary>
        /// イメージ値取得
        /// 2010/02/24 エラー時nullを返していた処理を廃止
        /// </summary>
        /// <returns>即値</returns>
        public System.Drawing.Image G
        {
            get
            {
                try
                {
                    // data is taken as base64 of the image's encoded bytes; text that is not valid
                    // base64 makes FromBase64String throw FormatException.
                    System.Drawing.ImageConverter cv = new System.Drawing.ImageConverter();
                    byte[] buff = System.Convert.FromBase64String(data);
                    return (System.Drawing.Image)cv.ConvertFrom(buff);
                }
                catch
                {
                    throw;
                }
            }

            set
            {
                try
                {
                    System.Drawing.ImageConverter cv = new System.Drawing.ImageConverter();
                    // Set through setData: not while read-only, and the owner is marked modified.
                    byte[] buff = (byte[])cv.ConvertTo(value,typeof(byte[]));
                    // Unlike S, this path ignores the 上書入力 and 入力 attributes, and it raises a 値
                    // change event when the encoded text differs from the stored text.
                    setData(System.Convert.ToBase64String(buff));
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// ４バイト数値項目値取得
        /// 2010/02/24 エラー時０を返していた処理を廃止
        /// </summary>
        /// <returns>即値</returns>
        public int I
        {
            get
            {
                try
                {
                    // NumberStyles.Any accepts thousands separators, currency symbols, parentheses
                    // and a decimal point under the current culture. So "1,234" reads as 1234 and
                    // "12.0" as 12, while "12.5" throws because int cannot hold the fraction.
                    return (!string.IsNullOrEmpty(data) ? int.Parse(data, System.Globalization.NumberStyles.Any) : 0);
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    if(!owner.IsReadOnly && attribute != FieldAttribute.上書入力 && attribute != FieldAttribute.入力)
                    {
                        // For int the zero branch yields the same text ToString would, so every
                        // value is stored as its plain decimal text; there is no Modified flag and
                        // no event.
                        data = (value != 0 ? value.ToString() : "0");
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        ///********************************************
        ///	リストタグ設定
        ///********************************************
        public string LName
        {
            get
            {
                return listtag;
            }
            set
            {
                // Only stored; apart from this getter and CopyTo, nothing in this class reads it,
                // and a read-only owner drops the write.
                if(!owner.IsReadOnly)
                {
                    listtag = value;
                }
            }
        }
        ///********************************************
        ///	リストアイテム設定
        ///********************************************
        public string LItems
        {
            get
            {
                return listItems;
            }
            set
            {
                if(!owner.IsReadOnly)
                {
                    // A read-only owner silently drops the write, as with LName and Tag.
                    listItems = value;
                }
            }
        }
        ///********************************************
        ///	リスト値取得
        ///********************************************
        public ListWrapper L
        {
            get
            {
                // Each read builds a new wrapper bound to the current owner and field name; the
                // list itself is resolved per row through the wrapper's indexer.
                return new ListWrapper(owner,fieldName);
            }
        }

        /// <summary>
        /// 一覧表示用リスト値取得
        /// </summary>
        /// <returns></returns>
        public ListViewWrapper LV
        {
            get
            {
                // A new wrapper on each read; its indexer gives a row's display text rather than
                // the whole list.
                return new ListViewWrapper(owner,fieldName);
            }
        }
        ///********************************************
        ///	文字項目値取得
        /// 2010/02/24 エラー時nullを返していた処理を廃止
        ///********************************************
        public string S
        {
            get
            {
                try
                {
                    // Returns data as stored, which can be null after a null write through S, SC,
                    // SS or ESS.
                    return data;
                }
                catch
                {
                    throw;
                }
            }

            set
            {
                try
                {
                    // Uses the same gate as the typed setters: the write is dropped when the owner
                    // is read-only or the attribute is 上書入力 or 入力, and it sets no Modified flag
                    // and raises no event.
                    if(!owner.IsReadOnly && attribute != FieldAttribute.上書入力 && attribute != FieldAttribute.入力)
                    {
                        data = value;
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        ///********************************************
        ///	文字値セッテング
        ///********************************************
        public string SC
        {
            set
            {
                try
                {
                    // The write path for changes that must be tracked: there is no attribute gate,
                    // but the read-only check, the equality check, Modified and the change event
                    // all apply.
                    setData(value);
                }
                catch
                {
                    throw;
                }
            }
        }

        /********************************************
        /	文字項目値セッテング
        *********************************************/
        public string SS
        {
            set
            {
                // Checks only the read-only state, so it can write fields whose attribute blocks
                // S; it sets no Modified flag and raises no event.
                if(!owner.IsReadOnly)
                {
                    data = value;
                }
            }
        }

        /********************************************
        /	文字項目値値強制セッテング
        *********************************************/
        public string ESS
        {
            set
            {
                // Writes even on a read-only owner and whatever the attribute, with no Modified
                // flag and no event.
                data = value;
            }
        }

        ///********************************************
        ///	タグ
        ///********************************************
        public string Tag
        {
            get
            {
                return tag;
            }
            set
            {
                // Stored only; a read-only owner drops the write.
                if(!owner.IsReadOnly)
                {
                    tag = value;
                }
            }
        }


    }
}
