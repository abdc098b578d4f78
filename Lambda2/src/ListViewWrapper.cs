/*
 * Gives the display text of one field for a given DataRow. The indexer asks the owner's
 * getListNameProc for the list name and, through the by-ref flag, whether the item is 電子. Such
 * items are looked up with getDenshiListViewProc, and other items with ListManager.GetValue and
 * the list name. A missing getListNameProc or getDenshiListViewProc gives an empty string;
 * instances come from DataItem.LV.
 */
using System.Data;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 配列形式のリスト値を取得可能
    /// </summary>
    public class ListViewWrapper
    {
        string _fieldName;
        DataManager _owner;
        /// <summary>
        /// A scratch flag that getListNameProc writes on each read; it is reset to false first, so
        /// a delegate that leaves it unset selects the ListManager path.
        /// </summary>
        bool _isDenshi;
        
        public ListViewWrapper(DataManager owner_,string FieldName_)
        {
            _owner = owner_;
            _fieldName = FieldName_;
        }

        public string this[DataRow row_]
        {
            get
            {
                if(_owner.getListNameProc != null)
                {
                    _isDenshi = false;
                    string listName = _owner.getListNameProc(_owner,_fieldName,row_,ref _isDenshi);
                    // On this path the list name is not used; the owner, field name and row drive
                    // the lookup.
                    if(_isDenshi)
                    {
                        if(_owner.getDenshiListViewProc != null)
                        {
                            return _owner.getDenshiListViewProc(_owner,_fieldName,row_);//一覧用のリストで検索
                        }
                        else
                        {
                            //電子申告対象アイテムの場合、一覧用のリストが無ければ名称が取れない
                            return string.Empty;
                        }
                    }
                    else
                    {
                        // ListManager.GetValue resolves the row's value against the list named by
                        // the delegate.
                        return ListManager.GetValue(_owner,_fieldName,listName,row_);
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
