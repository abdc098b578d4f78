using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// データ繰越（前年度版の申告データ）・準備入力データ読込（前年度版で作った準備データ）の元のデータを選ぶ画面
    /// </summary>
    public class FormConvert : FormOpen
    {
        private readonly ConvertType convertType;

        public FormConvert(ConvertType convertType_)
        {
            convertType = convertType_;
            Text = convertType_ == ConvertType.繰越 ? "データ繰越" : "準備入力データ読込";
            OKButton.Text = "実行(&E)";
        }

        public override void RefreshList()
        {
            DataList.SetFileList(DataFiles(Folder, DataManager.Edition - 1, convertType == ConvertType.変換));
        }

        /// <summary>
        /// フォルダの edition_ 年度版のデータのうち、準備データ（X_JUNBI が "準備"）か申告データのもの
        /// </summary>
        internal static List<string> DataFiles(string folder_, int edition_, bool junbi_)
        {
            return DataFileUtility.GetDataFiles(folder_).FindAll(path =>
                DataFileUtility.GetFieldValue(path, "X_Nendo") == edition_.ToString()
                && (DataFileUtility.GetFieldValue(path, "X_JUNBI") == "準備") == junbi_);
        }
    }

    /// <summary>
    /// 修正申告データ作成：この年度版の申告データを選ぶ画面
    /// </summary>
    public class FormSyusei : FormOpen
    {
        public FormSyusei()
        {
            Text = "修正申告データ作成";
            OKButton.Text = "実行(&E)";
        }

        public override void RefreshList()
        {
            DataList.SetFileList(FormConvert.DataFiles(Folder, DataManager.Edition, false));
        }
    }

    /// <summary>
    /// 準備データ作成：翌年の準備データにする、この年度版の申告データを選ぶ画面
    /// </summary>
    public class FormJunbiSakusei : FormOpen
    {
        public FormJunbiSakusei()
        {
            Text = "準備データ作成";
            OKButton.Text = "実行(&E)";
        }

        public override void RefreshList()
        {
            DataList.SetFileList(FormConvert.DataFiles(Folder, DataManager.Edition, false));
        }
    }

    /// <summary>
    /// 準備入力：この年度版で作った準備データを選んで開く画面
    /// </summary>
    public class FormJunbiInput : FormOpen
    {
        public FormJunbiInput()
        {
            Text = "準備入力データを開く";
        }

        public override void RefreshList()
        {
            DataList.SetFileList(FormConvert.DataFiles(Folder, DataManager.Edition, true));
        }
    }
}
