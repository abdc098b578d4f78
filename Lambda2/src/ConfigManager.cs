//******************************************************************************
//
//	プログラム設定（プログラムと同じフォルダの LambdaSetting.xml）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 各種定義ファイルの管理クラス（シングルトン）
    /// </summary>
    public class ConfigManager
    {
        /// <summary>設定ファイル名（プログラムと同じフォルダ）</summary>
        public const string SETTING_FILENAME = "LambdaSetting.xml";

        private static ConfigManager instance;

        private Setting setting = new Setting();

        private ConfigManager()
        {
        }

        public static ConfigManager GetInstance()
        {
            if (instance == null)
            {
                instance = new ConfigManager();
            }
            return instance;
        }

        /// <summary>設定値</summary>
        public Setting Setting
        {
            get { return setting; }
        }

        /// <summary>製品種別</summary>
        public ProductType ProductType { get; set; }

        /// <summary>
        /// 版。設定に記録され、次回起動時に Setting.Ban として読まれます。
        /// </summary>
        public string Ban
        {
            get { return setting.Ban; }
            set { setting.Ban = value; }
        }

        /// <summary>設定ファイルのパス</summary>
        public static string FilePath
        {
            get { return Path.Combine(Application.StartupPath, SETTING_FILENAME); }
        }

        /// <summary>
        /// 設定を読み込みます。ファイルが無い・壊れている場合は既定値のままです。
        /// </summary>
        public void Load()
        {
            if (!File.Exists(FilePath))
            {
                return;
            }
            try
            {
                using (FileStream fs = File.OpenRead(FilePath))
                {
                    setting = (Setting)new XmlSerializer(typeof(Setting)).Deserialize(fs);
                }
            }
            catch (Exception)
            {
                setting = new Setting();
            }
        }

        /// <summary>
        /// 設定を保存します。
        /// </summary>
        public void Save()
        {
            using (FileStream fs = File.Create(FilePath))
            {
                new XmlSerializer(typeof(Setting)).Serialize(fs, setting);
            }
        }
    }

    /// <summary>
    /// 設定値
    /// </summary>
    public class Setting
    {
        /// <summary>旧iniファイルの移行済み</summary>
        public bool IsIniMoveDone;

        /// <summary>旧リストファイルの移行済み</summary>
        public bool IsListMoveDone;

        /// <summary>開発モード（デバッグメニューを表示）</summary>
        public bool IsDebugMode;

        /// <summary>ツールチップを表示する</summary>
        public bool IsTooltipShow = true;

        /// <summary>起動時にスタート画面を表示する</summary>
        public bool IsStartPageShow = true;

        /// <summary>設定を書いたプログラムの版</summary>
        public string Ban = "";

        /// <summary>リストを更新したプログラムのバージョン</summary>
        public string ListVersion = "";

        /// <summary>入力画面の配色</summary>
        public LaColorIndex ColorIndex;

        /// <summary>最近開いたデータ（新しい順）</summary>
        public List<string> OpenFileLog = new List<string>();

        /// <summary>画面ごとの位置と大きさ</summary>
        public List<FormSetting> FormSettings = new List<FormSetting>();

        /// <summary>最近開いたデータの最大件数</summary>
        public const int OPENFILELOG_MAX = 20;

        private UserControlDataList openFileLogDataListControl;

        /// <summary>
        /// 最近開いたデータを表示する一覧。設定すると現在のログを表示し、以後ログの変更に追従します。
        /// </summary>
        [XmlIgnore]
        public UserControlDataList OpenFileLogDataListControl
        {
            get { return openFileLogDataListControl; }
            set
            {
                openFileLogDataListControl = value;
                RefreshOpenFileLog();
            }
        }

        /// <summary>
        /// 開いたデータをログの先頭に加えます（重複は除き、最大件数まで）。
        /// </summary>
        public void AddOpenFileLog(string path)
        {
            OpenFileLog.RemoveAll(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase));
            OpenFileLog.Insert(0, path);
            if (OpenFileLog.Count > OPENFILELOG_MAX)
            {
                OpenFileLog.RemoveRange(OPENFILELOG_MAX, OpenFileLog.Count - OPENFILELOG_MAX);
            }
            RefreshOpenFileLog();
        }

        /// <summary>
        /// 最近開いたデータの一覧を、今あるファイルとその今の状態（ステータス・更新日時）で表示し直します。
        /// </summary>
        public void RefreshOpenFileLog()
        {
            if (openFileLogDataListControl != null)
            {
                openFileLogDataListControl.SetFileList(OpenFileLog.FindAll(File.Exists));
            }
        }

        /// <summary>
        /// 他の版で書かれた設定を本版用に直します。
        /// バージョン番号は版ごとに振り直されるため、旧版で記録したリスト更新バージョンは無効にします。
        /// </summary>
        public void OldConfigFix()
        {
            ListVersion = "";
        }

        /// <summary>
        /// 保存された位置と大きさをフォームに戻します。
        /// </summary>
        /// <param name="form_">対象フォーム（Name で識別）</param>
        /// <param name="isWindowState_">最大化状態も戻すかどうか</param>
        public void LoadFormSetting(Form form_, bool isWindowState_)
        {
            FormSetting fs = FormSettings.Find(s => s.Name == form_.Name);
            if (fs == null)
            {
                return;
            }
            Rectangle bounds = new Rectangle(fs.X, fs.Y, fs.Width, fs.Height);
            // 画面外に出る位置は使わない（大きさだけ戻す）
            if (Screen.AllScreens.Length > 0 && !Array.Exists(Screen.AllScreens, s => s.WorkingArea.IntersectsWith(bounds)))
            {
                bounds.Location = form_.Location;
            }
            form_.StartPosition = FormStartPosition.Manual;
            form_.Bounds = bounds;
            if (isWindowState_ && fs.Maximized)
            {
                form_.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// フォームの位置と大きさを記録します（最大化・最小化中は元の大きさ）。
        /// </summary>
        public void SaveFormSetting(Form form_)
        {
            Rectangle bounds = form_.WindowState == FormWindowState.Normal ? form_.Bounds : form_.RestoreBounds;
            FormSettings.RemoveAll(s => s.Name == form_.Name);
            FormSettings.Add(new FormSetting
            {
                Name = form_.Name,
                X = bounds.X,
                Y = bounds.Y,
                Width = bounds.Width,
                Height = bounds.Height,
                Maximized = form_.WindowState == FormWindowState.Maximized
            });
        }
    }

    /// <summary>
    /// 画面ごとの位置と大きさ
    /// </summary>
    public class FormSetting
    {
        public string Name;
        public int X;
        public int Y;
        public int Width;
        public int Height;
        public bool Maximized;
    }
}
