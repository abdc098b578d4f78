using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;
using Hand.Fendevio.Shotoku26;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>
    /// データチェック (電子申告 → データチェック) and the error pane, through FormMain as the user runs them.
    /// </summary>
    public class CheckTests : IDisposable
    {
        private class Main : FormMain
        {
            public DataManager Data { get { return _dataManager; } }
        }

        // the messages shown (closed at once) and the check dialog (closed once its check has run)
        private readonly List<string> messages = new List<string>();
        private readonly Timer closer = new Timer { Interval = 50 };

        public CheckTests()
        {
            // the program starts from its own settings: those other tests leave beside it are removed
            ProgramTests.RemoveSettings();
            ConfigManager.GetInstance().Setting.IsStartPageShow = true;
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList()) {
                    if (f is MessageBase) {
                        messages.Add(((MessageBase)f).ID);
                        f.Close();
                    } else if (f is FormOpening) {
                        ((FormOpening)f).NewButton.PerformClick();
                    } else if (f is FormSchemaCheck && messages.Count > 0) {
                        f.Close();
                    }
                }
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Dispose();
        }

        private static Main Start()
        {
            Main w = new Main();
            w.Show();
            // the start page is answered by the timer: wait (at most 5 s) until its 新規作成 has opened 基本情報
            for (int i = 0; i < 500 && w.ActiveMdiChild == null; i++) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Application.DoEvents();
            return w;
        }

        private static void Close(Main w_)
        {
            w_.Data.Modified = false;
            w_.Close();
            Application.DoEvents();
        }

        private static IEnumerable<Control> Descendants(Control c_)
        {
            return c_.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        // 電子申告 → データチェック; returns the pane's error list
        private DataGridView Check(Main w_)
        {
            messages.Clear();
            typeof(ToolBase).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(w_.Toolbars.Tools["DCHECK_DENSHI"], null);
            Application.DoEvents();
            return Descendants(w_).OfType<UCSchemaError>().Single().Controls.OfType<DataGridView>().Single();
        }

        private static void Select(Main w_, DataGridView grid_, string fNo_)
        {
            UCSchemaError pane = (UCSchemaError)grid_.Parent;
            int row = grid_.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["項目"].Value == fNo_).Index;
            typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid_, new object[] { new DataGridViewCellEventArgs(0, row) });
            Application.DoEvents();
        }

        // Job: a return with a wrong value (text in an amount) and a missing one (納税地 when filing at the home address)
        // gives those errors, M131, and clicking the KOA024 error opens KOA024 on that field's tab and field.
        [Fact]
        public void WrongAndMissingValuesListedAndOpened()
        {
            Main w = Start();
            w.Data["KOA024_T_5_2_6"].S = "abc";
            DataGridView grid = Check(w);
            Assert.Equal(new[] { "M131" }, messages);
            UCSchemaError pane = (UCSchemaError)grid.Parent;
            pane.tabControlSchema.ActiveTab = pane.tabControlSchema.Tabs["KIHON"];
            Assert.Equal(new[] { "KKIHON_T_1_9_1", "KKIHON_T_1_9_3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["項目"].Value));
            pane.tabControlSchema.ActiveTab = pane.tabControlSchema.Tabs["SINKOKU"];
            Assert.Equal(new[] { "KOA024_T_5_2_6" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["項目"].Value));

            Select(w, grid, "KOA024_T_5_2_6");
            Table_KOA024 f = (Table_KOA024)w.ActiveMdiChild;
            Assert.Equal(4, f.tabControl1.SelectedIndex);
            Assert.Equal("KOA024_T_5_2_6", f.GetActiveFldNo());
            Close(w);
        }

        // Job: a clean return (納税地 given) gives M129 and the pane stays closed.
        [Fact]
        public void CleanReturnGivesM129()
        {
            Main w = Start();
            w.Data["KKIHON_T_1_9_1"].S = "東京都千代田区";
            w.Data["KKIHON_T_1_9_3"].S = "13101：千代田区";
            Check(w);
            Assert.Equal(new[] { "M129" }, messages);
            Close(w);
        }

        // Job: after 白色 is chosen on 基本情報, errors of the 収支内訳書 pages are listed under the pane's 収支内訳書 tab.
        [Fact]
        public void ShiroErrorsUnderSyushiTab()
        {
            Main w = Start();
            FormMDIBase kihon = (FormMDIBase)w.ActiveMdiChild;
            kihon.MoveFieldNo("X_KKIHON_T_1_23_1");
            Control editor = Descendants(kihon).First(c => c.Visible && c is Hand.Fendevio.Lambda.Controls.laComboBox && ((Hand.Fendevio.Lambda.Controls.laComboBox)c).Cell.FNo == "X_KKIHON_T_1_23_1");
            editor.Text = "白色";
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(editor, new object[] { new KeyEventArgs(Keys.Return) });
            Application.DoEvents();
            w.Data["KOA111_T_5_4_1"].S = "abc";
            DataGridView grid = Check(w);
            UCSchemaError pane = (UCSchemaError)grid.Parent;
            Assert.False(pane.tabControlSchema.Tabs.Exists("KESSAN"));
            pane.tabControlSchema.ActiveTab = pane.tabControlSchema.Tabs["SYUSHI"];
            Assert.Equal("収支内訳書", pane.tabControlSchema.ActiveTab.Text);
            Assert.Equal(new[] { "KOA111_T_5_4_1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["項目"].Value));
            Close(w);
        }

        // Job: an error on a 国外財産調書 detail row (row 2 of table 2) opens HSZ900 on that table's tab at that row.
        // The XSD's typed detail columns and no required facets give no such error from the data, so the pane is given it.
        [Fact]
        public void DetailRowErrorMovesToRow()
        {
            Main w = Start();
            System.Data.DataTable t = w.Data.T.Tables["HSZ9002"];
            for (int i = 1; i <= 3; i++) {
                System.Data.DataRow r = t.NewRow();
                r["VIEWIDX"] = i;
                r["C8"] = 1000M * i;
                t.Rows.Add(r);
            }
            DataGridView grid = Check(w);
            UCSchemaError pane = (UCSchemaError)grid.Parent;
            pane.tabControlSchema.ActiveTab = pane.tabControlSchema.Tabs["SONOTA"];
            pane.SetErrorList(new[] { new SchemaErrorClass("HSZ900", "SONOTA", "国外財産調書", "HSZ900_D_2_C8", 2, t.Rows[1], "誤り") });
            Select(w, grid, "HSZ900_D_2_C8");
            Table_HSZ900 f = (Table_HSZ900)w.ActiveMdiChild;
            Assert.Equal(1, f.tabControl1.SelectedIndex);
            Assert.Equal("HSZ900_D_2_C8", f.GetActiveFldNo());
            Assert.False(f.GetIsFirstRow() || f.GetIsFinalRow());
            Close(w);
        }

        // Job: rules that cannot be read (a broken Shotoku2014.xsd beside the program) give M126 at start and again on データチェック.
        [Fact]
        public void RulesNotLoadedGiveM126()
        {
            string xsd = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Shotoku2014.xsd");
            System.IO.File.WriteAllText(xsd, "<xs:schema");
            try {
                Main w = Start();
                Assert.Equal(new[] { "M126" }, messages);
                Check(w);
                Assert.Equal(new[] { "M126" }, messages);
                Close(w);
            } finally {
                System.IO.File.Delete(xsd);
            }
        }
    }
}
