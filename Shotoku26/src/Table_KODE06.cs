using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 事業専従者 集計（列数の定数）
    /// </summary>
    public partial class Table_KODE06 : FormMDIBase
    {
        /// <summary>
        /// 専従者の列数（KODE06_T_1_*_1 ～ _10）
        /// </summary>
        public const int ROWCOUNT = 10;
    }
}
