/*
 * Holds serializable settings made of two text values, two directory paths and two match flags,
 * each exposed through a plain get/set property over a private field. Instances start with the
 * first text set to the shared static default and the other strings empty, not null. SettingReset
 * restores only the two text values to those starting values.
 */
using System;

namespace Hand.Fendevio.FendevioCommon2 {
    /// <summary>
    /// 処理帳出力用パラメータを格納したクラス
    /// </summary>
    [Serializable]
    public class SyotokSettingClass {

        #region protected property

        /// <summary>
        /// Has no initializer, so it starts false, unlike isNendoMatchData, which starts true.
        /// </summary>
        private bool isNameMatchData;

        #endregion

        #region public property

        /// <summary>適用1</summary>
        public string Tekiyo1 {
            get {
                return this.tekiyo1;
            }
            set {
                this.tekiyo1 = value;
            }
        }


        /// <summary>適用2</summary>
        public string Tekiyo2 {
            get {
                return this.tekiyo2;
            }
            set {
                this.tekiyo2 = value;
            }
        }

        /// <summary>
        /// Only the two text values are reset; directories and both match flags keep their current
        /// values.
        /// </summary>
        public void SettingReset() {
            this.tekiyo1 = TEKIYO1_DEFAULT;
            this.tekiyo2 = "";
        }

        public string GenkaDataDirectory {
            get {
                return this.genkaDataDirectory;
            }
            set {
                this.genkaDataDirectory = value;
            }
        }

        public string GenkaDataCurrentDirectory {
            get {
                return this.genkaDataCurrentDirectory;
            }
            set {
                this.genkaDataCurrentDirectory = value;
            }
        }

        public bool IsNendoMatchData {
            get {
                return this.isNendoMatchData;
            }
            set {
                this.isNendoMatchData = value;
            }
        }

        public bool IsNameMatchData {
            get {
                return this.isNameMatchData;
            }
            set {
                this.isNameMatchData = value;
            }
        }

        #endregion

        #region field

        private string tekiyo1 = TEKIYO1_DEFAULT;
        private string tekiyo2 = "";
        private string genkaDataDirectory = "";
        private string genkaDataCurrentDirectory = "";
        private bool isNendoMatchData = true;
        /// <summary>
        /// Static and not readonly, so the field initializer above and SettingReset both read
        /// whatever value it holds at that moment.
        /// </summary>
        private static string TEKIYO1_DEFAULT = "“新規取得”“除売却”資産";

        #endregion
    }
}
