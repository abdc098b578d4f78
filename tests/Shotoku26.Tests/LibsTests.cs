/*
 * Checks two library links. FormMain's DLLVersionCheck, called through a subclass that exposes it,
 * must return an empty string. MasterFileLibrary must know one city code, reject another and
 * report a master file version.
 */
using Xunit;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Shotoku26.Tests
{
    public class LibsTests
    {
        /// <summary>
        /// This subclass exists only to call DLLVersionCheck from the test.
        /// </summary>
        private class VersionCheckMain : Hand.Fendevio.Shotoku26.FormMain
        {
            public string Check() { return DLLVersionCheck(); }
        }

        // FormMain.DLLVersionCheck が各 DLL の版数を期待どおりと認めます（空文字列＝すべて一致）
        [Fact]
        public void CompanionVersions()
        {
            using (VersionCheckMain main = new VersionCheckMain())
            {
                Assert.Equal("", main.Check());
            }
        }

        // ConvertMain.CheckCityCodeAndName が使う市区町村コードの有無
        [Fact]
        public void CityCodeInMaster()
        {
            Assert.True(new MasterFileLibrary().IsExistCityCode("13101"));
            Assert.False(new MasterFileLibrary().IsExistCityCode("99999"));
            Assert.NotEqual("", MasterFileLibrary.GetMasterFileVersion());
        }
    }
}
