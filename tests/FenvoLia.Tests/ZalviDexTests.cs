using FenvoLia;
using Xunit;

public class ZalviDexTests
{
    [Fact]
    public void ShortenUuidKeepsTwelveAlphanumericsOfTheSha256InUpperCase()
    {
        // SHA-256 Base64 "2HAUXIGR3ldEfdHBqgK6KHOvoI1EgSx5waIiDUC49Ug=".
        Assert.Equal("2HAUXIGR3LDE", new ZalviDex().ShortenUUID("4C4C4544-0051-3510-8052-B4C04F4E4B32"));
    }

    [Fact]
    public void SerialNumberIsEmptyWhenWmiIsUnavailable()
    {
        // Under Mono the WMI query throws; both values come back empty.
        var serial = new ZalviDex().GetSerialNumber();
        Assert.Equal("", serial["UUID"]);
        Assert.Equal("", serial["SrNum"]);
    }
}
