using Xunit;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Shotoku26.Tests
{
    public class LibsTests
    {
        // FormMain.DLLVersionCheck が期待する版数
        [Fact]
        public void CompanionVersions()
        {
            Assert.Equal("1.0.1.0", FendevioShared26.VersionClass.GetVersion());
            Assert.Equal("4.0.0.0", Hand.Fendevio.Athena.DenshiMaster2.VersionClass.GetVersion());
            Assert.Equal("1.0.2.0", Hand.Fendevio.SchemaCheck.VersionClass.GetVersion());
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
