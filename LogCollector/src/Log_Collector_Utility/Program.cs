using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;

namespace Log_Collector_Utility
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      // The doubled backslashes in a verbatim string stay doubled; the registry tolerates the
      // empty path segments this produces.
      const string envKey = @"SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment";
      const string envVar = "IA_BRAND_NAME";

      // read the key
      string brand = null;
      // A missing key, a missing value or a denied read all leave brand null, so the compiled
      // default brand is kept.
      try
      {
        using (var key = Registry.LocalMachine.OpenSubKey(envKey, false))
        {
          brand = key?.GetValue(envVar)?.ToString();
        }
      }
      catch
      {
        // ignore any registry access errors
      }

      // nuke the old log file early
      var logDir = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "SystemMonitor");
      var logFile = Path.Combine(logDir, "activity.log");
      // Delete happens before any form exists, so each run's activity log starts empty.
      if (File.Exists(logFile)) File.Delete(logFile);

      // pass brand into your AppConfig / off to your main form
      if (!string.IsNullOrEmpty(brand))
        LogCollector.AppConfig.BRAND_NAME = brand;

      // Both calls must precede the first window being created, otherwise Windows Forms throws.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new LogCollector.MainForm());
    }
  }
}
