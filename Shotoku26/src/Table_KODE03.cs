using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 所得の内訳書 集計（所得の種類）
    /// </summary>
    public partial class Table_KODE03 : FormMDIBase
    {
        /// <summary>
        /// 所得の種類。添字は KODE03_T_1_x_n の n（0 は使わない）、名前は KOB0601 の C1 と同じ
        /// </summary>
        public static readonly string[] SHOTOKU_KIND = new string[] {
            "",
            "営業等", "農業", "不動産", "利子", "配当(総合)", "給与", "雑(年金等)",
            "雑(その他)", "総合(短期)", "総合(長期)", "一時", "退職", "株式等譲渡", "配当(分離)" };
    }
}
