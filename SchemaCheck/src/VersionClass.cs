/*
 * Reads the version of the assembly this code is compiled into and returns it as text. Any
 * exception gives an empty string instead.
 */
using System;
using System.Reflection;

namespace Hand.Fendevio.SchemaCheck {
    /// <summary>
    /// バージョン情報取得用クラス
    /// </summary>
    public class VersionClass {

        /// <summary>
        /// バージョン情報取得 (このDLLのアセンブリバージョン)
        /// </summary>
        public static string GetVersion() {
            try {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception) {
            }
            // Reached only after reading the version has thrown.
            return "";
        }
    }
}
