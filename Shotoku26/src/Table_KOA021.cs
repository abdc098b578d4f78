/*
 * Form whose constructor only passes the given data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書B 第一表
    /// </summary>
    public class Table_KOA021 : FormMDIBase
    {
        public Table_KOA021(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
