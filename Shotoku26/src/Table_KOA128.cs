/*
 * Form whose constructor only stores the given data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書 第四表(二)(震災特例用)
    /// </summary>
    public class Table_KOA128 : FormMDIBase
    {
        public Table_KOA128(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
