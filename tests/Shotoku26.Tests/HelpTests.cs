using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shotoku26;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>
    /// Help through FormMain: the reader stand-in (stubs/win32/reader.sh) is registered in Mono's registry
    /// for the test, the DDE commands that reach it are read back from reader.log.
    /// </summary>
    public class HelpTests
    {
        private const string AppPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe";
        private const string Version = @"SOFTWARE\Adobe\Acrobat Reader\11.0";
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Log = Path.Combine(Dir, "reader.log");

        // Starts the program (新規作成 on the start page), runs help_ with the reader registered as register-reader.sh
        // does, and returns reader.log; the registry, the help PDF beside the program and the messages are tidied up.
        private static string[] Help(Action<FormMain> help_)
        {
            RegistryKey lm = Registry.LocalMachine;
            object oldPath;
            using (RegistryKey k = lm.OpenSubKey(AppPath)) oldPath = k == null ? null : k.GetValue("");
            bool hadVersion;
            using (RegistryKey k = lm.OpenSubKey(Version)) hadVersion = k != null;
            using (RegistryKey k = lm.CreateSubKey(AppPath)) k.SetValue("", Path.Combine(Dir, "reader.sh"));
            lm.CreateSubKey(Version + @"\InstallPath").Close();
            // the help PDF is looked up beside the program, which under the test host is the host's folder
            string pdf = Path.Combine(Application.StartupPath, "Shotoku26.pdf");
            bool copied = !File.Exists(pdf);
            if (copied) File.Copy(Path.Combine(Dir, "Shotoku26.pdf"), pdf);
            File.Delete(Log);
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList()) {
                    if (f is FormOpening) ((FormOpening)f).NewButton.PerformClick();
                    else if (f is MessageBase) f.Close();
                }
            };
            answer.Start();
            try
            {
                using (FormMain main = new FormMain())
                {
                    main.Show();
                    for (int i = 0; i < 20 && main.MdiChildren.Length == 0; i++) Application.DoEvents();
                    help_(main);
                    main.Close();
                }
                // reader.sh records its start on its own
                for (int i = 0; i < 50 && !(File.Exists(Log) && File.ReadAllText(Log).Contains("open ")); i++) System.Threading.Thread.Sleep(100);
                return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
            }
            finally
            {
                answer.Dispose();
                if (copied) File.Delete(pdf);
                if (oldPath == null) lm.DeleteSubKeyTree(AppPath);
                else using (RegistryKey k = lm.CreateSubKey(AppPath)) k.SetValue("", oldPath);
                if (!hadVersion) lm.DeleteSubKeyTree(Version);
            }
        }

        // Job: F1 on KOA025 opens the help PDF in the reader at page 193.
        [Fact]
        public void F1OnKOA025GoesToPage193()
        {
            string[] log = Help(main =>
            {
                main.TyouhyouShow("KOA025_SINKOKU", "KOA025_SINKOKU");
                Form child = main.MdiChildren.Single(f => f.Name == "KOA025_SINKOKU");
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(child, new object[] { new KeyEventArgs(Keys.F1) });
            });
            string pdf = Path.Combine(Application.StartupPath, "Shotoku26.pdf");
            Assert.Contains("open " + pdf, log);
            Assert.Contains("execute AcroviewR11 Control [DocOpen(\"" + pdf + "\")][DocGoTo(NULL, 192)]", log);
        }

        // Job: 目次 opens the help PDF at its contents.
        [Fact]
        public void ContentsOpensHelp()
        {
            string[] log = Help(main => typeof(ToolBase).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.Toolbars.Tools["目次"], null));
            Assert.Contains("execute AcroviewR11 Control [DocOpen(\"" + Path.Combine(Application.StartupPath, "Shotoku26.pdf") + "\")][DocGoTo(NULL, -1)]", log);
        }
    }
}
