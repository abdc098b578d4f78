/*
 * Opens a PDF help file stored beside the executable in an installed Adobe Reader or Acrobat and
 * turns it to a requested page. Callers set pdfName first, then call ShowPDFHelp with a one-based
 * page, or ShowPDFHelp2 for the companion file. OpenPDFHelp finds the viewer's executable and
 * highest installed major version in the local machine registry, starts the viewer with the file,
 * and derives a DDE service name from that version. ConnectAdobeReader then sends open and
 * go-to-page commands over DDE: up to three silent tries for Reader, and otherwise one try that
 * shows an error box on failure.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    public static class ShowHelp
    {
        public static string stkOcrDlgName = string.Empty;

        /// <summary>
        /// Help file name relative to the application's startup folder, used by both ShowPDFHelp
        /// methods; while it is empty, no help is shown.
        /// </summary>
        public static string pdfName = string.Empty;

        /// <summary>
        /// Opens the help file named by pdfName at the given one-based page; the page becomes
        /// zero-based only when the DDE command is built.
        /// </summary>
        public static void ShowPDFHelp(int PageNum_)
        {
            OpenPDFHelp(pdfName, PageNum_);
        }

        public static void ShowPDFHelp2()
        {
            if (pdfName == string.Empty)
                return;

            // Takes the text before the first dot and appends "2.pdf", so "help.pdf" becomes
            // "help2.pdf"; the companion file always opens at page 1.
            OpenPDFHelp(pdfName.Split('.')[0] + "2.pdf", 1);
        }



        /// <summary>
        /// 指定されたページ番号のヘルプを表示する
        /// </summary>
        /// <param name="PageNum_">ページ番号</param>
        private static void OpenPDFHelp(string pdfName_, int PageNum_)
        {
            // An empty name shows nothing, and a missing file shows the reinstall message and
            // stops before any registry lookup.
            if (pdfName_ == string.Empty)
                return;

            string AdobeFullName = "";
            Process ps = null;

            string pathPDF = Path.Combine(Application.StartupPath, pdfName_);

            if (!File.Exists(pathPDF))
            {
                MessageManager.SimpleMessageShow("エラー", "魔法陣ヘルプファイルが見つかりません",
                     "もう一度、魔法陣CD-ROMよりプログラムをインストールしてください。", "HELP ERROR", MessageIconType.エラー);
                return;
            }

            string pdfVer = "";

            // The default value of these App Paths keys holds the full path of the viewer
            // executable; Reader is tried first, and Acrobat only when Reader's path stays empty.
            string RegPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe";
            string RegAdobePath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Acrobat.exe";
            string defaultValueName = "";

            //64bitOSかどうかを取得する
            bool is64bitOS = Is64BitOS();

            // Any failure here is swallowed, such as a missing key making OpenSubKey return null.
            // If the App Paths key was absent, AdobeFullName stays empty; if only the version
            // search failed, pdfVer stays empty.
            try
            {
                //Readerの実行パスを取得する
                Microsoft.Win32.RegistryKey keyRegeditor = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RegPath);
                AdobeFullName = (string)keyRegeditor.GetValue(defaultValueName);
                keyRegeditor.Close();

                double max = 0;

                //レジストリには古いものも残っているのでInstallPathのある最新のバージョンを探す
                if (is64bitOS)
                {
                    // Subkey names that do not parse as numbers give 0 and are never chosen. A
                    // version only counts when it has an InstallPath subkey, so keys left behind
                    // by removed versions are skipped.
                    string[] versionNames = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Wow6432Node").OpenSubKey("Adobe").OpenSubKey("Acrobat Reader").GetSubKeyNames();

                    foreach (string versionName in versionNames)
                    {
                        double v;
                        double.TryParse(versionName, out v);
                        if (max < v)
                        {
                            Microsoft.Win32.RegistryKey installPathKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Wow6432Node").OpenSubKey("Adobe").OpenSubKey("Acrobat Reader").OpenSubKey(versionName).OpenSubKey("InstallPath");
                            if (installPathKey != null)
                            {
                                max = v;
                                installPathKey.Close();
                            }
                        }
                    }
                }
                else
                {
                    string[] versionNames = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Adobe").OpenSubKey("Acrobat Reader").GetSubKeyNames();

                    foreach (string versionName in versionNames)
                    {
                        double v;
                        double.TryParse(versionName, out v);

                        if (max < v)
                        {
                            Microsoft.Win32.RegistryKey installPathKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Adobe").OpenSubKey("Acrobat Reader").OpenSubKey(versionName).OpenSubKey("InstallPath");
                            if (installPathKey != null)
                            {
                                max = v;
                                installPathKey.Close();
                            }
                        }
                    }
                }

                // Only the integer part is kept: with max 11.0, ToString gives "11" and pdfVer
                // becomes "R11". A highest version of 9.0 or below leaves pdfVer empty.
                if (max > 9.0)
                {
                    pdfVer = "R" + max.ToString().Split('.')[0];
                }
            }
            catch (Exception)
            {
            }



            // The Acrobat fallback runs only when no Reader path was found. Here any exception,
            // including max staying 0 for lack of a usable version, ends in the not-found message,
            // and no viewer is started.
            if (AdobeFullName == "")
            {

                try
                {
                    //Acrobat.exeを捜す
                    Microsoft.Win32.RegistryKey keyRegeditor = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RegAdobePath);
                    AdobeFullName = (string)keyRegeditor.GetValue(defaultValueName);
                    keyRegeditor.Close();

                    double max = 0;

                    //レジストリには古いものも残っているのでInstallPathのある最新のバージョンを探す

                    if (is64bitOS)
                    {
                        string[] versionNames = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Wow6432Node").OpenSubKey("Adobe").OpenSubKey("Adobe Acrobat").GetSubKeyNames();

                        foreach (string versionName in versionNames)
                        {
                            double v;
                            double.TryParse(versionName, out v);
                            if (max < v)
                            {
                                Microsoft.Win32.RegistryKey installPathKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Wow6432Node").OpenSubKey("Adobe").OpenSubKey("Adobe Acrobat").OpenSubKey(versionName).OpenSubKey("InstallPath");
                                if (installPathKey != null)
                                {
                                    max = v;
                                    installPathKey.Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        string[] versionNames = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Adobe").OpenSubKey("Adobe Acrobat").GetSubKeyNames();

                        foreach (string versionName in versionNames)
                        {
                            double v;
                            double.TryParse(versionName, out v);

                            if (max < v)
                            {
                                Microsoft.Win32.RegistryKey installPathKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Adobe").OpenSubKey("Adobe Acrobat").OpenSubKey(versionName).OpenSubKey("InstallPath");
                                if (installPathKey != null)
                                {
                                    max = v;
                                    installPathKey.Close();
                                }
                            }
                        }
                    }

                    if (max > 9.0)
                    {
                        // A pdfVer that does not start with "R", including an empty one, later
                        // gets a single DDE attempt that reports its error.
                        pdfVer = "A" + max.ToString().Split('.')[0];
                    }

                    if (max == 0)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    MessageManager.SimpleMessageShow("エラー", "Adobe Readerが見つかりません",
                        "魔法陣のヘルプをご覧になるにはAdobe Reader8.0以上が必要です。" + Environment.NewLine + "魔法陣CD-ROMよりインストールしてください。", "HELP ERROR", MessageIconType.エラー);
                    return;
                }
            }

            // Quoting keeps a path with spaces as one argument; the viewer opens the file itself,
            // and the DDE step then moves it to the page.
            ps = Process.Start(AdobeFullName, " \"" + pathPDF + "\"");

            // Waits until the reader can take input, so that its DDE server has a chance to be
            // registered before the connection attempt. A reader that hands the file to one already
            // running exits at once, and one without a window yet cannot be waited for.
            try
            {
                ps.WaitForInputIdle();
            }
            catch (InvalidOperationException)
            {
            }

            // The service name combines the viewer's prefix and major version, e.g. "AcroviewR11"
            // or "AcroviewA11", or is just "Acroview" when pdfVer is empty.
            string serverName = "Acroview" + pdfVer;

            // Reader may still be starting its DDE server, so failures are silent and retried
            // after one-second pauses, three tries in all. A third failure is dropped without any
            // message.
            if (pdfVer.StartsWith("R"))
            {
                //接続できるまで最大３回試す
                if (ConnectAdobeReader(pathPDF, PageNum_, serverName, false))
                    return;

                System.Threading.Thread.Sleep(1000);
                if (ConnectAdobeReader(pathPDF, PageNum_, serverName, false))
                    return;
                System.Threading.Thread.Sleep(1000);
                ConnectAdobeReader(pathPDF, PageNum_, serverName, false);
            }
            else
            {
                ConnectAdobeReader(pathPDF, PageNum_, serverName, true);

            }
        }

        /// <summary>
        /// Sends one DDE execute to the Control topic of the given service, which opens the file
        /// and jumps to the page. Returns true only when initialize, connect, execute and
        /// disconnect all finish without throwing, and shows the exception message only when
        /// isError_ is true.
        /// </summary>
        public static bool ConnectAdobeReader(string pathPDF_, int PageNum_, string serverName_, bool isError_)
        {
            bool retVal = false;

            try
            {
                DdeClient client = new DdeClient();

                //PDFファイとして開く指示
                string ddeCommand = String.Format(@"[DocOpen(""{0}"")][DocGoTo(NULL, {1})]", pathPDF_, PageNum_ - 1);

                // The using block disposes the client even when a step throws before Disconnect
                // and Uninitialize are reached.
                using (client)
                {
                    client.Initialize(Ddeml.APPCLASS_STANDARD);         //初期化
                    client.Connect(serverName_, "Control");//アプリケーション名＝AcroviewR9、サブシステム名＝Control
                    client.Execute(ddeCommand);         //実行

                    client.Disconnect();             //切断 
                    client.Uninitialize();
                }

                retVal = true;

            }
            catch (Exception ex)
            {
                if (isError_) MessageBox.Show("ヘルプ処理中にエラーが発生しました" + Environment.NewLine + ex.Message, "エラー");
            }

            return retVal;
        }

        /// <summary>
        /// OSが64bitOSかどうかを返す
        /// </summary>
        /// <returns>64bitOSのときTrue</returns>
        private static bool Is64BitOS()
        {
            //環境変数"PROCESSOR_ARCHITECTURE"が"x86"のときは32bitOSかWOW64
            string archType =
                Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            // The result decides whether version keys are read under Wow6432Node, where a 32-bit
            // viewer records them on a 64-bit OS.
            if (archType == null || archType == "x86")
            {
                //環境変数"PROCESSOR_ARCHITEW6432"がnullか"x86"のときは32bitOS
                string w6432Type =
                    Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
                if (w6432Type == null || w6432Type == "x86")
                {
                    //32bitOS
                    return false;
                }
                else
                {
                    //64bitOS上で動作している32bitプロセス (WOW64)
                    return true;
                }
            }
            else
            {
                //64bitOS
                return true;
            }
        }
    }

}
