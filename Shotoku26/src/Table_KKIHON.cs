using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 基本情報（定数・区分と、計算・印刷が使う区分の取得）
    /// </summary>
    public partial class Table_KKIHON : FormMDIBase
    {
        /// <summary>
        /// 扶養親族の行数（KKIHON_T_2_*_3 ～ KKIHON_T_2_*_12、合計は KKIHON_T_2_10_13）
        /// </summary>
        public const int KKIHON_FUYOSINZOKU_COUNT = 10;

        /// <summary>
        /// 青色・白色の区分（X_KKIHON_T_1_23_1 の値）
        /// </summary>
        public enum AoSiro
        {
            青色 = 0,
            白色 = 1,
        }

        /// <summary>
        /// 申告の種類（X_KKIHON_T_1_22_1 の値。損失震災は KKIHON_T_1_22_1 に "3" で入る）
        /// </summary>
        public enum SinkokuKind
        {
            一般A = 0,
            一般B = 1,
            分離 = 2,
            損失 = 3,
            損失震災 = 4,
            // CalculateKODE03 が併用所得の幅を決めるのに比べる名前。X_KKIHON_T_1_22_1 はこの値を持たない
            確定 = 5,
        }

        /// <summary>
        /// 青色・白色の区分を取得します。
        /// </summary>
        public static AoSiro GetAoSiroKubun(DataManager D)
        {
            return (AoSiro)D["X_KKIHON_T_1_23_1"].I;
        }

        /// <summary>
        /// 申告の種類を取得します。
        /// </summary>
        public static SinkokuKind GetSinkokuKind(DataManager D)
        {
            return (SinkokuKind)D["X_KKIHON_T_1_22_1"].I;
        }

        /// <summary>
        /// 申告区分（確定・修正…）を取得します。X_SHINKOKUKBNkubunCD は CalculateKKIHON が KKIHON_T_1_21_1 から作ります。
        /// </summary>
        public static ShinkokuKubunCD GetShinkokuKubun(DataManager D)
        {
            return (ShinkokuKubunCD)D["X_SHINKOKUKBNkubunCD"].I;
        }

        /// <summary>
        /// 納税者の生年月日を取得します（未入力・不正な日付は例外）。
        /// </summary>
        public static DateTime GetNozeisyaBirthDay(DataManager D)
        {
            return Utility.WarekiToDateTime(D["X_BIRTHDAYera"].S, D["X_BIRTHDAYyy"].S, D["X_BIRTHDAYmm"].S, D["X_BIRTHDAYdd"].S);
        }
    }
}
