/*
 * Checks that the shared common settings object saves its values to its file and reads them back,
 * and that SettingReset on a settings object changes only the description texts. The first test
 * edits the singleton, saves and loads it, and at the end deletes the file and reloads so later
 * tests start from defaults.
 */
using System.IO;
using Hand.Fendevio.FendevioCommon2;
using Xunit;

namespace Shotoku26.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, which matters because this class
    /// rewrites the one file behind the singleton.
    /// </summary>
    [Collection("settings files")]
    public class CommonSettingsTests
    {
        [Fact]
        public void SettingsSurviveSaveAndLoad()
        {
            FendevioCommonConfigManager manager = FendevioCommonConfigManager.GetInstance();
            try
            {
                manager.SyotokSetting.Tekiyo2 = "機械装置";
                manager.SyotokSetting.GenkaDataDirectory = "/data/genka";
                manager.SyotokSetting.IsNameMatchData = true;
                manager.UchiwakeSetting.PrintOption.SameData = UchiPrintOption.SameDataProcess.同上;
                manager.Save();

                // Blanking Tekiyo2 before Load shows that the asserted value came from the file
                // and not from memory.
                manager.SyotokSetting.Tekiyo2 = "";
                manager.Load();

                Assert.Equal("機械装置", manager.SyotokSetting.Tekiyo2);
                Assert.Equal("/data/genka", manager.SyotokSetting.GenkaDataDirectory);
                Assert.True(manager.SyotokSetting.IsNameMatchData);
                Assert.Equal(UchiPrintOption.SameDataProcess.同上, manager.UchiwakeSetting.PrintOption.SameData);
            }
            finally
            {
                File.Delete(FendevioCommonConfigManager.FilePath);
                manager.Load();
            }
        }

        [Fact]
        public void SettingResetRestoresOnlyTheDescriptions()
        {
            SyotokSettingClass setting = new SyotokSettingClass();
            string defaultTekiyo1 = setting.Tekiyo1;
            setting.Tekiyo1 = "車両";
            setting.Tekiyo2 = "建物";
            setting.GenkaDataDirectory = "/data/genka";
            setting.IsNendoMatchData = false;

            // Tekiyo1 returns to its default and Tekiyo2 is cleared, while the data directory and
            // the IsNendoMatchData flag keep the values set above.
            setting.SettingReset();

            Assert.Equal(defaultTekiyo1, setting.Tekiyo1);
            Assert.Equal("", setting.Tekiyo2);
            Assert.Equal("/data/genka", setting.GenkaDataDirectory);
            Assert.False(setting.IsNendoMatchData);
        }
    }
}
