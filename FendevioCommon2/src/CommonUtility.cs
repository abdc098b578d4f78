/*
 * Groups three era enums under one static class. Each numbers its four members 1 to 4 in the same
 * order, so casting a member to int and then to another of the enums picks the matching entry.
 */
namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// プロジェクトで共通利用されるUtilityクラスです
    /// </summary>
    public static class CommonUtility
    {
        /// <summary>
        /// 元号を定数化します
        /// </summary>
        public enum Gengo : int
        {
            明治 = 1,
            大正,
            昭和,
            平成,
        }

        /// <summary>
        /// 元号（英語表記）を定数化します
        /// </summary>
        public enum GengoAlphabet : int
        {
            M = 1,
            T,
            S,
            H,
        }

        /// <summary>
        /// 元号（1文字表記）を定数化します
        /// </summary>
        public enum GengoShort : int
        {
            明 = 1,
            大,
            昭,
            平,
        }
    }
}
