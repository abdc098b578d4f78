using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書 第二表ほか（行数の定数）
    /// </summary>
    public partial class Table_KOA025 : FormMDIBase
    {
        /// <summary>
        /// 所得の内訳の行数（KOA025_T_1_*_1 ～ _5）
        /// </summary>
        public const int KOA025_2HYO_ROWCOUNT = 5;

        /// <summary>
        /// 事業専従者に関する事項の行数（KOA025_T_3_*_1 ～ _6）
        /// </summary>
        public const int KOA025_JIGYOSENJU_ROWCOUNT = 6;
    }
}
