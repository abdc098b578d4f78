/*
 * Tests three extra program features by driving the real WinForms forms in-process. NewData builds
 * a DataManager from the schema and menu embedded in the program assembly. Answer and the inline
 * timer in the Ctrl+F12 test poll Application.OpenForms every 50 ms and close the dialogs that
 * appear, so calls that show modal windows can return. The depreciation test writes files to a
 * temporary folder and points the shared config singleton at it, so its finally block deletes the
 * files and reloads the config before other tests run.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shotoku26;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>The program's extras: depreciation link, the 決算書 import plug-in, version information.</summary>
    [Collection("WinForms")]
    public class ExtrasProgramTests
    {
        /// <summary>
        /// Climbs five folders up from the test output folder; the depreciation test reads
        /// stubs/GenkaData under this root, so changing the output folder depth breaks that path.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));

        // 組み込みのスキーマとメニュー（一般用の青色決算書が選択済み）の新規データ
        private static DataManager NewData()
        {
            DataManager D = new DataManager { Edition = 2014 };
            Assembly asm = typeof(FormVersionInfo).Assembly;
            // Resource names are the assembly's namespace plus the file name; a mismatch gives a
            // null stream instead of the schema.
            using (Stream s = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku26.Shotoku2014.xsd")) D.T.ReadXmlSchema(s);
            D.DBChangeEventEntry();
            MainMenuDataSet menu = new MainMenuDataSet();
            using (Stream s = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku26.MenuData.xml")) menu.ReadXml(s);
            // Copy is required because a DataTable can belong to only one DataSet, and the menu
            // table still belongs to menu.
            D.T.Tables.Add(menu.Tables["MainMenu"].Copy());
            return D;
        }

        // 表示されたメッセージの ID を記録し、button_ で閉じる
        private static Timer Answer(System.Collections.Generic.List<string> shown_, string button_)
        {
            // A Forms Timer ticks through the UI message loop, so it still fires while a modal
            // message window runs its own loop; it keeps answering every message until the caller
            // disposes it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                MessageBase box = Application.OpenForms.OfType<MessageBase>().FirstOrDefault(f => f.Visible);
                // No visible message yet, so this tick does nothing and the next tick checks
                // again.
                if (box == null) return;
                shown_.Add(box.ID);
                box.Result = button_;
                box.Close();
            };
            timer.Start();
            return timer;
        }

        // Job: the depreciation link fills the detail from a depreciation data file; data of another year is not offered.
        [Fact]
        public void GenkaLinkFillsDetailAndRefusesOtherYear()
        {
            // A unique folder name keeps parallel or repeated runs from seeing each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "genka" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string sample = File.ReadAllText(Path.Combine(Root, "stubs/GenkaData/GenkaSample.xml"));
            File.WriteAllText(Path.Combine(dir, "山田.xml"), sample);
            File.WriteAllText(Path.Combine(dir, "山田2013.xml"), sample.Replace("<DATA>2014</DATA>", "<DATA>2013</DATA>"));
            FendevioCommonConfigManager manager = FendevioCommonConfigManager.GetInstance();
            // GetInstance returns a shared object, so this setting stays in effect for later tests
            // until the finally block reloads it.
            manager.SyotokSetting.GenkaDataCurrentDirectory = dir;
            MessageManager kobetu = new MessageManager();
            kobetu.MessageSettings.Add(new MessageSetting { ID = "SHOTOKU013", Title = "減価償却データ連動", MessageMain = "連動しますか" });
            DataManager D = NewData();
            var shown = new System.Collections.Generic.List<string>();
            // The timer must run before the click, because buttonNext raises SHOTOKU013 and waits
            // for the answer SHOTOKUOK.
            Timer answer = Answer(shown, "SHOTOKUOK");
            try
            {
                using (FormGenkaImport form = new FormGenkaImport(D, new MessageManager(), kobetu))
                {
                    form.Show();
                    // Find with true also searches nested containers, where the list is not a
                    // direct child.
                    ListView list = (ListView)form.Controls.Find("listData", true)[0];
                    Assert.Equal(new[] { "山田" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    list.Items[0].Selected = true;
                    ((Button)form.Controls["buttonNext"]).PerformClick();
                    Assert.Equal(new[] { "SHOTOKU013" }, shown);
                    Assert.Equal("KOA213_KESSAN", form.OpenID);
                }
                // An empty filter selects every row, and VIEWIDX gives them in display order.
                DataRow[] rows = D.T.Tables["KOA2131"].Select("", "VIEWIDX");
                Assert.Equal(new[] { "店舗", "パソコン" }, rows.Select(r => (string)r["C1"]));
                Assert.Equal(30000m, rows[1]["C14"]);
                // Only the second row is expected to take the configured Tekiyo1 text; the first
                // row's C16 stays empty.
                Assert.Equal(manager.SyotokSetting.Tekiyo1, rows[1]["C16"]);
                Assert.Equal("", rows[0]["C16"]);
                Assert.Equal(0, D.T.Tables["KOA2231"].Rows.Count);
                Assert.Equal("山田", D["KKIHON_T_1_3_3"].S);
            }
            finally
            {
                // The timer is disposed first so it stops polling. Deleting the config file and
                // then calling Load keeps the changed folder from reaching later tests.
                answer.Dispose();
                Directory.Delete(dir, true);
                File.Delete(FendevioCommonConfigManager.FilePath);
                manager.Load();
            }
        }

        // Job: Ctrl+F12 on KOA211 opens the import plug-in with the form id.
        [Fact]
        public void CtrlF12OnKOA211OpensImportPlugIn()
        {
            string title = null;
            // One timer handles all three windows the test opens, because each of them blocks the
            // calls below until it is answered or closed.
            Timer close = new Timer { Interval = 50 };
            close.Tick += (s, e) =>
            {
                // the start page answers 新規作成, messages are closed
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // Clicking NewButton answers the start page so FormMain can continue with an
                    // empty data set.
                    if (f is FormOpening) ((FormOpening)f).NewButton.PerformClick();
                    else if (f is MessageBase) f.Close();
                    else if (f.GetType().FullName == "Hand.Fendevio.TMSData.FormTMSImport") { title = f.Text; f.Close(); }
                }
            };
            close.Start();
            using (FormMain main = new FormMain())
            {
                // FormMain loads TMSData.dll from the program's folder; under the test host that is elsewhere, so load it the same way from here
                Type plugIn = Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TMSData.dll")).GetType("Hand.Fendevio.TMSData.FormTMSImport");
                // The private field holds the plug-in type FormMain opens; setting it by
                // reflection replaces the assembly FormMain could not find under the test host.
                typeof(FormMain).GetField("TypeFormTMSImport", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, plugIn);
                main.Show();
                main.TyouhyouShow("KOA211_KESSAN", "一頁");
                Form child = main.MdiChildren.Single(f => f.Name == "KOA211_KESSAN");
                // OnKeyDown is protected, so reflection calls it directly; the key reaches the
                // child's handler without needing keyboard focus.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(child, new object[] { new KeyEventArgs(Keys.Control | Keys.F12) });
                main.Close();
            }
            close.Dispose();
            // The plug-in's title is expected to include the id of the form that was active.
            Assert.Contains("KOA211", title);
        }

        // Job: バージョン情報 shows the versions of the program and its libraries.
        [Fact]
        public void VersionInfoShowsVersions()
        {
            using (FormVersionInfo info = new FormVersionInfo())
            {
                // The label text is composed when the form is constructed, so the form never needs
                // to be shown.
                string text = info.Controls["labelVersion"].Text;
                Assert.Contains("Version 1.2", text);
                // Each library appears as its file name followed by its assembly version, so these
                // checks must change whenever a library version changes.
                Assert.Contains("Lambda2.dll 2.0.9.0", text);
                Assert.Contains("DenshiMaster2.dll 4.0.0.0", text);
                Assert.Contains("FendevioCommon2.dll 2.0.7.0", text);
            }
        }
    }
}
