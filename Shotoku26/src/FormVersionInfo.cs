using System;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// バージョン情報：プログラムと各DLLのバージョン、開いているデータの作成バージョンを表示します
    /// </summary>
    public class FormVersionInfo : FormBase
    {
        /// <summary>
        /// Empty until DM is set; it also shows nothing when no data is open.
        /// </summary>
        private readonly Label labelData = new Label { Name = "labelData", Dock = DockStyle.Top, Height = 40 };

        /// <summary>プログラムのバージョン（データの X_Version に保存されます）</summary>
        public static string ProgramVersion
        {
            get { return Program.VERSION; }
        }

        public static string LambdaDLLVersion
        {
            get { return Hand.Fendevio.Lambda2.VersionClass.GetVersion(); }
        }

        /// <summary>印刷部品（Lambda.Print）のバージョン</summary>
        public static string PrintDLLVersion
        {
            // Read from the assembly's version metadata, not from a VersionClass like the other
            // libraries.
            get { return typeof(Hand.Fendevio.Lambda.Print.PrintClass).Assembly.GetName().Version.ToString(); }
        }

        public static string DenshiMaster2DLLVersion
        {
            get { return Hand.Fendevio.Athena.DenshiMaster2.VersionClass.GetVersion(); }
        }

        public static string FendevioCommon2DLLVersion
        {
            get { return Hand.Fendevio.FendevioCommon2.VersionClass.GetVersion(); }
        }

        /// <summary>開いているデータ（表示するのはファイル名と作成した年度・バージョン）</summary>
        public DataManager DM
        {
            set
            {
                // Year and version come from the open data, so they can differ from
                // ProgramVersion. A new file with no path shows 新規データ; otherwise the file name is
                // shown without its extension.
                labelData.Text = value == null || !value.IsDataAlive ? ""
                    : "データ：" + (value.FilePath == "" ? "新規データ" : Path.GetFileNameWithoutExtension(value.FilePath))
                      + Environment.NewLine + "作成：" + value["X_Nendo"].S + "年度版 Version " + value["X_Version"].S;
            }
        }

        public FormVersionInfo()
        {
            Text = "バージョン情報";
            ClientSize = new System.Drawing.Size(360, 250);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Padding = new Padding(12);

            Label labelVersion = new Label { Name = "labelVersion", Dock = DockStyle.Top, AutoSize = true };
            labelVersion.Text = Program.PRODUCTNAME + Environment.NewLine
                + "Version " + ProgramVersion + Environment.NewLine
                + "Copyright (C) " + Program.COPYRIGHTYEAR + Environment.NewLine + Environment.NewLine
                + "Lambda2.dll " + LambdaDLLVersion + Environment.NewLine
                + "Print " + PrintDLLVersion + Environment.NewLine
                + "DenshiMaster2.dll " + DenshiMaster2DLLVersion + Environment.NewLine
                + "FendevioCommon2.dll " + FendevioCommon2DLLVersion;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // Docked controls are laid out from the last one added. OK takes the bottom first,
            // then the version text takes the top, and the data label sits below it.
            Controls.Add(labelData);
            Controls.Add(labelVersion);
            Controls.Add(ok);
            // Both Enter and Esc close the dialog through the same OK button.
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
