/*
 * Finds the XSD for the loaded data's product and edition and reads either its version or a check
 * object from it. Both public schema methods go through OpenSchema, which returns null when the
 * product is not 所得税 or when neither a file nor a matching embedded resource exists; callers then
 * get "" or null. Each method disposes the stream when it returns, so the SchemaClass constructor
 * has to read the schema before that happens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// スキーマ(XSD)の取得
    /// </summary>
    /// <remarks>
    /// XSD は製品と年度から決まる名前 (所得税 2014 → Shotoku2014.xsd) で、プログラムの横のファイル、
    /// なければ読込済みアセンブリの埋込リソース (名前が ".Shotoku2014.xsd" で終わるもの) から読む。
    /// </remarks>
    public static class SchemaUtility
    {
        /// <summary>
        /// スキーマファイルのバージョン (xs:schema の version 属性)。スキーマが無ければ ""
        /// </summary>
        public static string GetSchemaFileVersion(DataManager dm_)
        {
            using (Stream stream = OpenSchema(dm_))
            {
                if (stream == null)
                {
                    return "";
                }
                XmlReader reader = XmlReader.Create(stream);
                // MoveToContent skips the XML declaration and stops on the root element, so the
                // version attribute is read from the schema element itself.
                reader.MoveToContent();
                string version = reader.GetAttribute("version");
                // 版の書かれていないスキーマも、ファイルがある限り使える
                return string.IsNullOrEmpty(version) ? "0" : version;
            }
        }

        /// <summary>
        /// チェック用スキーマ。スキーマが無ければ null
        /// </summary>
        public static SchemaClass GetSchemaCheckClass(DataManager dm_)
        {
            using (Stream stream = OpenSchema(dm_))
            {
                if (stream == null)
                {
                    return null;
                }
                // The tab keys must equal the KUBUN values stored in each error, because the pane
                // shows an error only under the tab whose key matches. The list order is the tab
                // order.
                List<TabPageSetting> tabs = new List<TabPageSetting>();
                tabs.Add(new TabPageSetting("KIHON", "基本情報"));
                tabs.Add(new TabPageSetting("SINKOKU", "申告書"));
                tabs.Add(new TabPageSetting("KESSAN", "青色決算書"));
                tabs.Add(new TabPageSetting("KEISAN", "計算書・明細書"));
                tabs.Add(new TabPageSetting("DENSHI", "電子申告"));
                tabs.Add(new TabPageSetting("SONOTA", "その他帳票"));
                return new SchemaClass(new StreamReader(stream, System.Text.Encoding.UTF8), tabs);
            }
        }

        /// <summary>
        /// 税理士基本情報(KZKIHO)の入力があるか
        /// </summary>
        public static bool IsExistKZKIHOData(DataManager dm_)
        {
            return dm_.IsExistHashData("KZKIHO", new Dictionary<string, string>());
        }

        /// <summary>
        /// XSDを開く (無ければ null)
        /// </summary>
        private static Stream OpenSchema(DataManager dm_)
        {
            if (dm_.Product != ProductType.所得税)
            {
                return null;
            }
            string fileName = "Shotoku" + dm_.Edition + ".xsd";
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            // A file beside the program takes precedence over any embedded copy.
            if (File.Exists(path))
            {
                return File.OpenRead(path);
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                try
                {
                    foreach (string name in assembly.GetManifestResourceNames())
                    {
                        // Matching on a leading dot means the name must end with a whole
                        // resource-name segment: "X.Shotoku2014.xsd" matches, but
                        // "X.OldShotoku2014.xsd" does not. The first match in assembly order is
                        // used.
                        if (name.EndsWith("." + fileName))
                        {
                            return assembly.GetManifestResourceStream(name);
                        }
                    }
                }
                catch (NotSupportedException)
                {
                    // 動的アセンブリはリソースを持たない
                }
            }
            return null;
        }
    }
}
