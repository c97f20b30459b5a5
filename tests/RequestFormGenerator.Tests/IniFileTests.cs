using System.IO;
using Xunit;

public class IniFileTests
{
    [Fact]
    public void WrittenValuesAreReadBackAndLongListsAndValuesGrowTheBuffer()
    {
        string path = Path.GetFullPath("entries.ini");
        File.WriteAllText(path, "[a]\r\nk=1\r\n\r\n[b]\r\nk=2\r\n");
        var ini = new IniFile(path);
        string longValue = new string('v', 600);
        for (int i = 0; i < 60; i++)
            ini.IniWriteValue("a", "key_number_" + i, i.ToString());   // 60 names: over 500 bytes
        ini.IniWriteValue("a", "long", longValue);
        ini.IniWriteValue("b", "k", "two");

        Assert.Equal("1", ini.IniReadValue("a", "k"));
        Assert.Equal("two", ini.IniReadValue("b", "k"));
        Assert.Equal("", ini.IniReadValue("b", "missing"));
        var entries = ini.ListEntries("a");
        Assert.Equal(62, entries.Count);
        Assert.Equal("k=1", entries[0]);
        Assert.Equal("key_number_59=59", entries[60]);
        Assert.Equal("long=" + longValue, entries[61]);
    }
}
