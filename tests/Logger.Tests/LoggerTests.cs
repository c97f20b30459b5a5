using System;
using System.IO;
using Xunit;

public class LoggerTests
{
    [Fact]
    public void WritesMessagesToTheLogFileNamedInTheContext()
    {
        // Logger sets the LogFile property to the path it is given; the log4net config names it.
        string config = Path.GetFullPath("logger-test.config");
        File.WriteAllText(config,
            "<log4net><appender name=\"File\" type=\"log4net.Appender.FileAppender\">" +
            "<file type=\"log4net.Util.PatternString\" value=\"%property{LogFile}\" /><appendToFile value=\"true\" />" +
            "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%level %message%newline%exception\" /></layout>" +
            "</appender><root><level value=\"ALL\" /><appender-ref ref=\"File\" /></root></log4net>");
        string logFile = Path.GetFullPath("LOG/logger-test.log");
        File.Delete(logFile);

        Logger.ILogger log = new Logger.Logger(logFile, config);
        log.Warning("tank level low");
        log.Exception("read failed", new InvalidOperationException("socket closed"));
        log4net.LogManager.Shutdown();

        string text = File.ReadAllText(logFile);
        Assert.Contains("WARN tank level low", text);
        Assert.Contains("FATAL read failed", text);
        Assert.Contains("socket closed", text);
    }
}
