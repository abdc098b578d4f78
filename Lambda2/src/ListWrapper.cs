/*
 * Reads and writes the whole list for one field and row as a two-dimensional string array. Both
 * accessors first ask owner.getListNameProc for the list name and the 電子 flag. The getter then
 * reads through getDenshiListProc or ListManager.GetList, and the setter writes through
 * ListManager.SetList only for items that are not 電子. DataItem.L creates a new instance on each
 * access.
 */
using System.Data;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 配列形式のリスト値を取得・設定できる
    /// </summary>
    public class ListWrapper
    {
        string _fieldName;
        DataManager _owner;
        bool _isDenshi;
        /// <summary>
        /// Holds the list name from the most recent get or set; each access overwrites it.
        /// </summary>
        string _listName;

        public ListWrapper(DataManager owner_,string FieldName_)
        {
            _owner = owner_;
            _fieldName = FieldName_;
        }

        public string[,] this[DataRow row_]
        {
            get
            {
                if(_owner.getListNameProc != null)
                {
                    _isDenshi = false;
                    _listName = _owner.getListNameProc(_owner,_fieldName,row_,ref _isDenshi);
                    if(_isDenshi)
                    {
                        // For 電子 items the list comes from the owner's getDenshiListProc by field
                        // and row, and the list name is not used.
                        return _owner.getDenshiListProc(_owner,_fieldName,row_);
                    }
                    else
                    {
                        // Other items are looked up by field and list name only; the row served
                        // only to choose the name.
                        return ListManager.GetList(_owner,_fieldName,_listName);
                    }
                }
                else
                {
                    // Without a name delegate the getter returns an empty 0-by-0 array instead of
                    // null.
                    return new string[0,0];
                }
            }

            set
            {
                // A read-only owner or a missing name delegate makes the assignment a silent
                // no-op.
                if(!_owner.IsReadOnly && _owner.getListNameProc != null)
                {
                    _isDenshi = false;
                    _listName = _owner.getListNameProc(_owner,_fieldName,row_,ref _isDenshi);
                    if(_isDenshi)
                    {
                        //紙代行はリスト書き戻し不可
                    }
                    else
                    {
                        // The array is passed to SetList as given; nothing here copies it.
                        ListManager.SetList(_owner,_fieldName,_listName,value);
                    }
                }
            }
        }
    }
}
