/*
 * Starts the application. It exits at once when Utility.IsDuplexExecution reports another run
 * under PRODUCTNAME; otherwise it launches Splash.exe through the Windows shell and runs FormMain
 * as the main window. The public constants hold the product's names, year values, DLL versions and
 * file names.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    static class Program
    {
        //*************************国税庁変更による修正項目*****************************
        public const int CHRISTIAN_ERA = 2014; //プログラム開始年
        public const string OLDCHRISTIAN_ERA = "2013"; // 入力前の(以前の)プログラム開始年
        public const string LambdaDLLVERSION = "2.0.9.0";
        public const string COMMONDLLVERSION = "2.0.7.0";
        public const string SHAREDDLLVERSION = "1.0.1.0";
        public const string DENSHIDLLVERSION = "4.0.0.0";
        public const string SCHEMADLLVERSION = "1.0.2.0";  // XSDスキーマチェック用DLLのバージョン

        public const string COPYRIGHTYEAR = "2015";        // プログラム制作年
        public const string TEISYUTSUYEAR = "27"; // 提出年
        public const string MAHOSHAREDDLL = "FendevioShared26.dll";   // 成形会社提供FendevioSharedのDLL名
        public const string PRINTDLL = "ShotokuPrn26.dll";
        public const string XSDSCHEMA = "Shotoku2014.xsd";  // XSDスキーマ名

        public const string NENDO = "26"; // 年度
        public const string OLDNENDO = "25"; // 前年度

        public const string PRODUCTNAME = "サンプル 所得税 平成26年度版"; // プログラム名をProductに入力
        public const string EXE = "Shotoku26.exe"; // プログラム名

        public const string VERSION = "1.2"; // バージョン

        /// <summary>
        /// Window show value passed to ShellExecute; 5 is the Win32 SW_SHOW command.
        /// </summary>
        private const int SW_SHOW = 5;

        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        private static extern IntPtr ShellExecute(IntPtr hWnd, string lpVerb, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        [STAThread]
        static void Main()
        {

            //重複実行チェック
            if (Utility.IsDuplexExecution(PRODUCTNAME))
            {
                // Returning before Application.Run ends the process without showing the splash or
                // any window.
                return;
            }
            // Splash.exe runs as a separate process, and the returned handle is ignored, so
            // startup continues whatever the launch result.
            ShellExecute(IntPtr.Zero, "open", "Splash.exe", null, null, SW_SHOW);

            // Visual styles and the text rendering default must be set before the first form is
            // created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
