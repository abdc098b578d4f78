/*
 * Form whose constructor only passes the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書 第五表(修正申告書)
    /// </summary>
    public class Table_KOA029 : FormMDIBase
    {
        public Table_KOA029(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
