using System;
using System.IO;
using System.Xml.Serialization;

namespace Hand.Fendevio.FendevioCommon2 {
    /// <summary>
    /// 共通設定（減価償却連動・内訳書出力）をプログラムと同じフォルダのXMLファイルに保存・読込するクラス
    /// </summary>
    public class FendevioCommonConfigManager {

        /// <summary>設定ファイル名</summary>
        public const string CONFIG_FILENAME = "FendevioCommon2.config";

        private static FendevioCommonConfigManager instance;

        /// <summary>
        /// 保存される設定の内容
        /// </summary>
        [Serializable]
        public class CommonSetting {
            public SyotokSettingClass SyotokSetting = new SyotokSettingClass();
            public UchiwakeSetting UchiwakeSetting = new UchiwakeSetting();
        }

        private CommonSetting setting = new CommonSetting();

        private FendevioCommonConfigManager() {
        }

        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static FendevioCommonConfigManager GetInstance() {
            if (instance == null) {
                instance = new FendevioCommonConfigManager();
            }
            return instance;
        }

        /// <summary>減価償却データ連動の設定</summary>
        public SyotokSettingClass SyotokSetting {
            get {
                return this.setting.SyotokSetting;
            }
        }

        /// <summary>内訳書出力の設定</summary>
        public UchiwakeSetting UchiwakeSetting {
            get {
                return this.setting.UchiwakeSetting;
            }
        }

        /// <summary>設定ファイルのパス</summary>
        public static string FilePath {
            get {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILENAME);
            }
        }

        /// <summary>
        /// 設定ファイルを読み込みます。ファイルが無い時は既定値のままです。
        /// </summary>
        public void Load() {
            if (!File.Exists(FilePath)) {
                this.setting = new CommonSetting();
                return;
            }
            using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read)) {
                this.setting = (CommonSetting)new XmlSerializer(typeof(CommonSetting)).Deserialize(fs);
            }
        }

        /// <summary>
        /// 設定ファイルに保存します。
        /// </summary>
        public void Save() {
            using (FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.Write)) {
                new XmlSerializer(typeof(CommonSetting)).Serialize(fs, this.setting);
            }
        }
    }
}
