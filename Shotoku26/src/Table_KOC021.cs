/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 譲渡所得の内訳書(総合譲渡用)(2)
    /// </summary>
    public class Table_KOC021 : FormMDIBase
    {
        public Table_KOC021(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
