using System.IO;
using System.Windows.Forms;
using RequestFormGenerator;
using Xunit;

// BrandingReferences reads [brandInfo] through IniFile.ListEntries (kernel32, libwinapi.so under Mono).
// Its fields are static: each test checks only the keys it writes.
public class BrandingReferencesTests
{
    [Fact]
    public void BrandInfoSetsTheNamesAndTheirDerivedSpellings()
    {
        string ini = Path.GetFullPath("brand-names.ini");
        File.WriteAllText(ini, "[other]\r\nPRODUCTNAME_SHORT_CAMEL_CASE=Wrong\r\n[brandInfo]\r\n" +
            "PRODUCTNAME_LONG_CAMEL_CASE = Acme Plant Data\r\nPRODUCTNAME_SHORT_CAMEL_CASE=Acme\r\nSHOW_SLIDES=False\r\n");

        BrandingReferences.InitializeBranding(ini);

        Assert.Equal("Acme", BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE);
        Assert.Equal("ACME PLANT DATA", BrandingReferences.PRODUCTNAME_LONG_CAPITAL);
        Assert.Equal("acmeplantdata", BrandingReferences.PRODUCTNAME_LONG_SMALL_CASE_WITHOUT_SPACE);
        Assert.Equal("AcmePlantData", BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE_WITHOUT_SPACE);
        Assert.False(BrandingReferences.SHOW_SLIDES);
        Assert.Equal("jalvino.ico", BrandingReferences.ICON_NAME);   // not in the file: default kept
    }

    [Fact]
    public void BadBooleanStopsTheRemainingKeysAndIsLogged()
    {
        string ini = Path.GetFullPath("brand-bad.ini");
        File.WriteAllText(ini, "[brandInfo]\r\nPRODUCTNAME_FLAG=Flag A\r\nLICENSE_AGGREMENT_READ=maybe\r\nLOGO_PATH=logo.png\r\n");
        string log = Path.Combine(Application.StartupPath, "log.txt");
        File.Delete(log);

        BrandingReferences.InitializeBranding(ini);

        Assert.Equal("Flag A", BrandingReferences.PRODUCTNAME_FLAG);
        Assert.Null(BrandingReferences.LOGO_PATH);
        Assert.Contains("Error parsing config.ini file", File.ReadAllText(log));
    }
}
