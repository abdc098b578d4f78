using System;
using System.IO;
using System.Xml;

namespace Hand.Fendevio.Athena.DenshiMaster2 {
    /// <summary>
    /// 電子申告マスター(Master.xml)の読込クラス
    /// </summary>
    /// <remarks>
    /// Master.xml はプログラムと同じフォルダに置く。
    /// 形式: &lt;Master version="..."&gt;&lt;City code="13101" name="東京都千代田区" /&gt;...&lt;/Master&gt;
    /// </remarks>
    public class MasterFileLibrary {

        /// <summary>マスターファイル名</summary>
        public const string MASTERFILE = "Master.xml";

        private static XmlDocument _master = null;

        /// <summary>
        /// マスターを読み込む (初回のみ、以後は読込済みのものを返す)
        /// </summary>
        private static XmlDocument Master {
            get {
                if (_master == null) {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MASTERFILE));
                    _master = doc;
                }
                return _master;
            }
        }

        /// <summary>
        /// マスターファイルのバージョン取得
        /// </summary>
        public static string GetMasterFileVersion() {
            return Master.DocumentElement.GetAttribute("version");
        }

        /// <summary>
        /// 市区町村コードがマスターに存在するか
        /// </summary>
        /// <param name="code_">市区町村コード</param>
        public bool IsExistCityCode(string code_) {
            foreach (XmlElement city in Master.DocumentElement.SelectNodes("City")) {
                if (city.GetAttribute("code") == code_) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 市区町村の選択リスト ([n,0]=コード, [n,1]=名称)
        /// </summary>
        public static string[,] GetCityList() {
            XmlNodeList cities = Master.DocumentElement.SelectNodes("City");
            string[,] list = new string[cities.Count, 2];
            for (int i = 0; i < cities.Count; i++) {
                list[i, 0] = ((XmlElement)cities[i]).GetAttribute("code");
                list[i, 1] = ((XmlElement)cities[i]).GetAttribute("name");
            }
            return list;
        }
    }
}
