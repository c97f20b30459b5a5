using System.IO;
using PortManagementUtility;
using Xunit;

public class BrandingReferencesTests
{
    [Fact]
    public void BrandInfoSetsBrandNameAndIconPath()
    {
        string ini = Path.GetFullPath("brand.ini");
        File.WriteAllText(ini, "[brandInfo]\r\nBrandName = Acme\r\nICON_PATH=%TEMP%\\acme.ico\r\nPRODUCTNAME_SHORT_CAMEL_CASE=Acme\r\n");

        BrandingReferences.InitializeBranding(ini);

        Assert.Equal("Acme", BrandingReferences.BrandName);
        Assert.Equal("%TEMP%\\acme.ico", BrandingReferences.ICON_PATH);
        Assert.Equal("Acme", BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE);
        Assert.Equal("Jalvino Analytics", BrandingReferences.PRODUCTNAME_FLAG);   // not in the file
    }
}
