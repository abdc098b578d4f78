/*
 * Builds a toolbars manager in code, saves it to a temporary XML file and loads it into a second,
 * empty manager. It then checks that the loaded manager has the same captions, enabled and checked
 * states, group start and toolbar placement. It also checks that a tool instance inside a menu
 * still follows its root tool's shared properties.
 */
using System.IO;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Shotoku26.Tests
{
    public class InfragisticsTests
    {
        // Job: the toolbar layout survives a restart (FormMainBase saves ToolbarSetting.xml on close, loads it on start).
        [Fact]
        public void ToolbarLayoutSurvivesSaveAndLoad()
        {
            // The root tools go into the manager's Tools collection first, because the menu and
            // the two toolbars below add them by key.
            UltraToolbarsManager before = new UltraToolbarsManager();
            PopupMenuTool file = new PopupMenuTool("ファイル");
            ButtonTool open = new ButtonTool("開く");
            StateButtonTool noCompress = new StateButtonTool("非圧縮");
            before.Tools.AddRange(new ToolBase[] { file, open, noCompress });
            file.Tools.AddTool("開く");
            file.Tools.AddTool("非圧縮").InstanceProps.IsFirstInGroup = true;
            before.Toolbars.AddToolbar("MainMenu").Tools.AddTool("ファイル");
            before.Toolbars.AddToolbar("Gyo_Edit_ToolBar").Tools.AddTool("開く");
            open.SharedProps.Caption = "準備入力データ読込(&D)";
            open.SharedProps.Enabled = false;
            noCompress.Checked = true;
            string path = Path.GetTempFileName();
            before.SaveAsXml(path, true);

            UltraToolbarsManager after = new UltraToolbarsManager();
            after.LoadFromXml(path);
            File.Delete(path);

            Assert.Equal("準備入力データ読込(&D)", after.Tools["開く"].SharedProps.Caption);
            Assert.False(after.Tools["開く"].SharedProps.Enabled);
            Assert.True(((StateButtonTool)after.Tools["非圧縮"]).Checked);
            PopupMenuTool loadedFile = (PopupMenuTool)after.Tools["ファイル"];
            Assert.True(loadedFile.Tools["非圧縮"].InstanceProps.IsFirstInGroup);
            // Gyo_Edit_ToolBar was added after MainMenu, and the test expects it back on docked
            // row 1.
            Assert.Equal(1, after.Toolbars["Gyo_Edit_ToolBar"].DockedRow);
            Assert.True(after.Toolbars["MainMenu"].Tools.Exists("ファイル"));
            // An instance shares its root's properties after loading too.
            after.Tools["開く"].SharedProps.Visible = false;
            Assert.False(loadedFile.Tools["開く"].SharedProps.Visible);
        }
    }
}
