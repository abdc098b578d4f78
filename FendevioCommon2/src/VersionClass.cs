/*
 * Returns the version of the assembly containing this class as a dotted string.
 */
using System;
using System.Reflection;

namespace Hand.Fendevio.FendevioCommon2 {
    /// <summary>
    /// 共通関数用クラス
    /// </summary>
    public class VersionClass {


        /// <summary>
        /// バージョン情報取得
        /// </summary>
        public static string GetVersion() {

            try {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception) {
            }
            // Any exception ends up here, so callers get an empty string instead.
            return "";
        }
    }

}
