/*
 * Form whose constructor only assigns the supplied data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 譲渡所得の内訳書(総合譲渡用)(1)
    /// </summary>
    public class Table_KOC020 : FormMDIBase
    {
        public Table_KOC020(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
