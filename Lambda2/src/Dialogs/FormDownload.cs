//******************************************************************************
//
//	ダウンロードページ（更新の場所のバージョン一覧を読み、新しいプログラムファイルを Update フォルダへ取得）
//
//******************************************************************************
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 更新の場所（ServerURL）のバージョン一覧（ProgramFiles の XML）を読み、インストールされているものより
    /// 新しいファイルを一覧にします。ダウンロードで選んだファイルを .\Update へ取得し、ProgramFiles に返します。
    /// </summary>
    public class FormDownload : FormBase
    {
        /// <summary>更新ファイルを置くフォルダ（現在のフォルダから。アップデートはここを探します）</summary>
        public const string UPDATE_FOLDER = "Update";

        /// <summary>
        /// Base URL for every download; null is stored as "" so FileUri can call EndsWith safely.
        /// </summary>
        private readonly string serverURL;
        private readonly CheckedListBox listFiles = new CheckedListBox();
        private readonly Label labelStatus = new Label();
        private readonly Button buttonDownload = new Button();
        /// <summary>
        /// Newer files in the same order as the items in listFiles; buttonDownload_Click depends on
        /// this, using each checked item index as an index into Programs.
        /// </summary>
        private ProgramFiles newFiles = new ProgramFiles();

        public FormDownload(string serverURL_)
        {
            serverURL = serverURL_ ?? "";
            Name = "FormDownload";
            Text = "ダウンロード";
            Size = new System.Drawing.Size(440, 320);
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Must be set before the form loads, because OnLoad reads this file from the update
            // location.
            VersionXMLFileName = "";
            labelStatus.Dock = DockStyle.Top;
            labelStatus.Height = 40;
            listFiles.Dock = DockStyle.Fill;
            listFiles.CheckOnClick = true;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button buttonClose = new Button { Text = "閉じる", DialogResult = DialogResult.Cancel };
            buttonDownload.Text = "ダウンロード";
            buttonDownload.Width = 100;
            buttonDownload.Click += buttonDownload_Click;
            panel.Controls.AddRange(new Control[] { buttonClose, buttonDownload });
            Controls.Add(listFiles);
            Controls.Add(labelStatus);
            Controls.Add(panel);
            CancelButton = buttonClose;
        }

        /// <summary>バージョン一覧のファイル名（更新の場所にあるもの）</summary>
        public string VersionXMLFileName { get; set; }

        /// <summary>インストールされているファイルのバージョン（無ければ ""）を返す処理</summary>
        public Func<string, string> GetVersion { get; set; }

        /// <summary>取得したファイル（取得しなかったときは null）</summary>
        public ProgramFiles ProgramFiles { get; private set; }

        /// <summary>新しいファイルの一覧（チェックしたものを取得します）</summary>
        public CheckedListBox FileList
        {
            get { return listFiles; }
        }

        /// <summary>状態の表示</summary>
        public string StatusText
        {
            get { return labelStatus.Text; }
        }

        /// <summary>ダウンロードボタン</summary>
        public Button DownloadButton
        {
            get { return buttonDownload; }
        }

        private Uri FileUri(string fileName_)
        {
            return new Uri(new Uri(serverURL.EndsWith("/") ? serverURL : serverURL + "/"), fileName_);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Reset on every load so a form shown again reports nothing downloaded until the
            // button succeeds.
            ProgramFiles = null;
            listFiles.Items.Clear();
            newFiles = new ProgramFiles();
            try
            {
                ProgramFiles server;
                using (WebClient client = new WebClient())
                using (Stream stream = client.OpenRead(FileUri(VersionXMLFileName)))
                {
                    // The version list is XML read straight from the response stream into
                    // ProgramFiles with XmlSerializer.
                    server = (ProgramFiles)new XmlSerializer(typeof(ProgramFiles)).Deserialize(stream);
                }
                foreach (ProgramFile file in server.Programs)
                {
                    // With no GetVersion set, every installed version is "", so every file whose
                    // server version parses is listed.
                    string installed = GetVersion == null ? "" : GetVersion(file.FileName);
                    if (IsNewer(file.Version, installed))
                    {
                        newFiles.Programs.Add(file);
                        // Items are added already checked, so by default every newer file is
                        // downloaded; "(新規)" marks a file with no installed version.
                        listFiles.Items.Add(file.FileName + "  " + (installed == "" ? "(新規)" : installed) + " → " + file.Version, true);
                    }
                }
                labelStatus.Text = newFiles.Programs.Count == 0 ? "お使いのプログラムは最新です。" : "新しいファイルがあります。取得するファイルを選んで下さい。";
            }
            catch (Exception ex)
            {
                // Any failure (network, missing list, bad XML) ends up here. newFiles keeps
                // whatever was added before the error, and the button state below follows that.
                labelStatus.Text = "更新の情報を取得できませんでした。" + Environment.NewLine + ex.Message;
            }
            // Download is possible only when at least one newer file was found.
            buttonDownload.Enabled = newFiles.Programs.Count > 0;
        }

        /// <summary>server_ が installed_ より新しいか（インストールされていなければ新しい）</summary>
        private static bool IsNewer(string server_, string installed_)
        {
            // A server version that does not parse (including null or "") is never offered. An
            // installed version that does not parse counts as not installed, so the file is newer.
            // Example: server "1.2.0" against installed "1.10" compares minor 2 with 10 and gives
            // false.
            Version server, installed;
            if (!Version.TryParse(server_ ?? "", out server))
            {
                return false;
            }
            return !Version.TryParse(installed_ ?? "", out installed) || server > installed;
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            // With nothing checked the form stays open and only shows a prompt.
            if (listFiles.CheckedIndices.Count == 0)
            {
                labelStatus.Text = "取得するファイルを選んで下さい。";
                return;
            }
            ProgramFiles downloaded = new ProgramFiles();
            try
            {
                // A relative path, so the folder is created under the process's current directory.
                Directory.CreateDirectory(UPDATE_FOLDER);
                using (WebClient client = new WebClient())
                {
                    foreach (int index in listFiles.CheckedIndices)
                    {
                        ProgramFile file = newFiles.Programs[index];
                        // Each file is saved under its own name in the Update folder.
                        client.DownloadFile(FileUri(file.FileName), Path.Combine(UPDATE_FOLDER, file.FileName));
                        downloaded.Programs.Add(file);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the form stays open and ProgramFiles stays null. Files already
                // written to Update before the failure are left there.
                labelStatus.Text = "ファイルを取得できませんでした。" + Environment.NewLine + ex.Message;
                return;
            }
            // Only the files actually fetched are set, and this happens before DialogResult closes
            // the form.
            ProgramFiles = downloaded;
            DialogResult = DialogResult.OK;
        }
    }
}
