/*
 * Form whose constructor only stores the supplied data manager in the inherited D property.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 変動所得・臨時所得の平均課税の計算書
    /// </summary>
    public class Table_KOB010 : FormMDIBase
    {
        public Table_KOB010(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
