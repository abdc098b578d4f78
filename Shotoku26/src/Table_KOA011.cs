using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書A 第一表
    /// </summary>
    public class Table_KOA011 : FormMDIBase
    {
        /// <summary>
        /// The constructor only receives the shared DataManager and adds no controls.
        /// </summary>
        public Table_KOA011(DataManager dataManager_)
        {
            this.D = dataManager_;
        }
    }
}
