using System;
using System.Windows.Forms;
using System.Data.Odbc;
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

            // Any reflection failure is swallowed, so callers get an empty string instead of an
            // exception.
            try {
                System.Reflection.Assembly myAssembly = Assembly.GetExecutingAssembly();
                System.Version v = myAssembly.GetName().Version;
                // Gives all four version parts, for example 1.2.0.0.
                return v.ToString();
            }
            catch (Exception) {
            }
            return "";
        }
    }

}
