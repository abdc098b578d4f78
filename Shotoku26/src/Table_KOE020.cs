/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 電子申告用明細 明細(2)
    /// </summary>
    public class Table_KOE020 : FormMDIBase
    {
        public Table_KOE020(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
