//******************************************************************************
//
//	データ一覧の列設定（表示する列・幅・順序）の保存
//
//******************************************************************************
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// データ一覧の列設定ファイル
    /// </summary>
    public class ColumnSettingForSave
    {
        /// <summary>保存先ファイル</summary>
        [XmlIgnore]
        public string FileName { get; set; }

        /// <summary>列ごとの設定</summary>
        public List<ColumnSettingForSaveItem> Items = new List<ColumnSettingForSaveItem>();

        /// <summary>
        /// FileName の内容を target に読み込みます。ファイルが無ければ target はそのままです。
        /// </summary>
        public void Load<T>(ref T target)
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
            {
                return;
            }
            string fileName = FileName;
            using (FileStream fs = File.OpenRead(fileName))
            {
                target = (T)new XmlSerializer(typeof(T)).Deserialize(fs);
            }
            if (target is ColumnSettingForSave loaded)
            {
                loaded.FileName = fileName;
            }
        }

        /// <summary>
        /// 自身を FileName に T として書き込みます。
        /// </summary>
        public void Save<T>()
        {
            using (FileStream fs = File.Create(FileName))
            {
                new XmlSerializer(typeof(T)).Serialize(fs, this);
            }
        }

        /// <summary>キーの設定（無ければ null）</summary>
        public ColumnSettingForSaveItem Find(string key)
        {
            return Items.Find(i => i.Key == key);
        }
    }

    /// <summary>
    /// 列ごとの設定
    /// </summary>
    public class ColumnSettingForSaveItem
    {
        public string Key { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public int Position { get; set; }
    }
}
