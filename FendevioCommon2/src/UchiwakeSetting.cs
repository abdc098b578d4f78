/*
 * Holds serializable output settings. UchiwakeSetting creates its UchiPrintOption together with
 * the instance. UchiPrintOption records how repeated data is handled, whether zero shows as blank,
 * and a page-change string.
 */
using System;

namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// 内訳書出力設定用パラメータを格納したクラス
    /// </summary>
    [Serializable]
    public class UchiwakeSetting
    {

        /// <summary>印刷オプション</summary>
        public UchiPrintOption PrintOption
        {
            get { return this._printOption; }
            set { this._printOption = value; }
        }
        /// <summary>
        /// Created eagerly, so PrintOption on a new instance is never null unless a caller assigns
        /// null.
        /// </summary>
        private UchiPrintOption _printOption = new UchiPrintOption();
    }

    [Serializable]
    public class UchiPrintOption
    {
        /// <summary>同一データ時処理方法</summary>
        public enum SameDataProcess : int
        {
            省略しない = 0,
            記号 = 1,
            同上 = 2,
            空欄 = 3,

        }
        /// <summary>
        /// No initializer, so it starts at 0, which is 省略しない.
        /// </summary>
        private SameDataProcess _sameData;
        public SameDataProcess SameData
        {
            get { return this._sameData; }
            set { this._sameData = value; }
        }


        /// <summary>"０"である場合は空欄とする</summary>
        public bool IsZero
        {
            get { return this._isZero; }
            set { this._isZero = value; }
        }
        /// <summary>
        /// Blank-for-zero is on by default.
        /// </summary>
        private bool _isZero = true;
        
        public string PageChange
        {
            get { return this._pageChange; }
            set { this._pageChange = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _pageChange = string.Empty;
    }

}
