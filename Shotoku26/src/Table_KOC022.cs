/*
 * Form whose constructor only passes the given data manager to the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 譲渡所得の内訳書(総合譲渡用)(3)
    /// </summary>
    public class Table_KOC022 : FormMDIBase
    {
        public Table_KOC022(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
