using System.IO;
using System.Runtime.InteropServices;
using CommonVars;
using Microsoft.Win32;
using Xunit;

// VariableManager resolves everything once, in its static constructor, so the registry key and
// vars.ini are laid out before its first use, in this one test.
public class VariableManagerTests
{
    // The code's fixed path. Under Mono it lies in the current directory: File.Exists looks for one
    // file of that name, while with MONO_IOMAP=all reading opens C:/ProgramData/iasetup/vars.ini.
    private const string VarsIni = @"C:\ProgramData\iasetup\vars.ini";

    [DllImport("libc", SetLastError = true)]
    private static extern int rename(string oldpath, string newpath);
    private const string VarsKey = @"SOFTWARE\Jalvino\Vars";

    [Fact]
    public void ResolvesFromRegistryThenVarsIniThenDefaults()
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(VarsKey))
        {
            key.SetValue("DB_PORT", "40001");
            key.SetValue("RABBIT_SVC_NAME", "Reg_Rabbit");
            key.SetValue("RABBIT_PORT", "not-a-port");
        }
        File.WriteAllText("vars.tmp",
            "[ports]\r\nDB_PORT=1\r\nREDIS_PORT = 40002\r\nRABBIT_PORT=40003\r\nMQTT_PORT=abc\r\n; ERL_EPMD_PORT=1\r\n" +
            "[services]\r\nDB_SVC_NAME=Ini_DB\r\n");
        Directory.CreateDirectory("C:/ProgramData/iasetup");
        File.Copy("vars.tmp", VarsIni, true);
        Assert.Equal(0, rename("vars.tmp", VarsIni));
        try
        {
            Assert.Equal(40001, VariableManager.DB_PORT);               // registry wins over the INI
            Assert.Equal("Reg_Rabbit", VariableManager.RABBIT_SVC_NAME);
            Assert.Equal(40003, VariableManager.RABBIT_PORT);           // unparsable registry value: INI
            Assert.Equal(40002, VariableManager.REDIS_PORT);
            Assert.Equal("Ini_DB", VariableManager.DB_SVC_NAME);
            Assert.Equal(38183, VariableManager.MQTT_PORT);             // unparsable INI value: default
            Assert.Equal(34936, VariableManager.ERL_EPMD_PORT);         // commented out: default
            Assert.Equal(36276, VariableManager.RABBIT_MGMT_PORT);
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree(VarsKey, false);
            File.Delete(VarsIni);
        }
    }
}
