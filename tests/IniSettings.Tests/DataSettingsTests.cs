using System.IO;
using IniSettings;
using Xunit;

// DataSettings keeps its values in Settings.ini beside IniSettings.dll, through IniFile's kernel32
// calls (libwinapi.so under Mono).
public class DataSettingsTests
{
    private static readonly string SettingsIni = DataSettings.GetSettingPath().Replace('\\', Path.DirectorySeparatorChar);

    public DataSettingsTests()
    {
        File.Delete(SettingsIni);
    }

    [Fact]
    public void ValuesSetAreStoredInSettingsIniAndReadBack()
    {
        DataSettings.UserName = "operator1";
        DataSettings.Ackbit = 7;
        DataSettings.Browsecache = false;

        Assert.Equal("operator1", DataSettings.UserName);
        Assert.Equal(7, DataSettings.Ackbit);
        Assert.False(DataSettings.Browsecache);
        string text = File.ReadAllText(SettingsIni);
        Assert.Contains("[OPC]", text);
        Assert.Contains("userName=operator1", text);
        Assert.Contains("[OPCAE]", text);
        Assert.Contains("Ackbit=7", text);
    }

    [Fact]
    public void MissingOrBlankKeysFallBackToDefaults()
    {
        Assert.True(DataSettings.Browsecache);
        Assert.Equal(4, DataSettings.Ackbit);
        Assert.Equal(10, DataSettings.DataChangeWaitInterval);
        Assert.Equal("", DataSettings.UserName);

        File.WriteAllText(SettingsIni, "[OPCDA]\r\nSubscriptionWaitIntervalafterConnect =   \r\nBrowsecache = 0\r\n");
        Assert.Equal(10, DataSettings.SubscriptionWaitIntervalafterConnect);
        Assert.False(DataSettings.Browsecache);
    }

    [Fact]
    public void IniFileReadValueOfMissingFileIsEmptyNotNull()
    {
        Assert.Equal("", new IniFile(SettingsIni + ".absent").ReadValue("OPC", "userName"));
    }
}
