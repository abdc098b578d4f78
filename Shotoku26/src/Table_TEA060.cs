/*
 * An MDI form with no members of its own; construction only stores the DataManager in D.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 記載事項の明細
    /// </summary>
    public class Table_TEA060 : FormMDIBase
    {
        public Table_TEA060(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
