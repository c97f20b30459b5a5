using System;
using System.IO;

namespace LogCollector
{
    internal class LogActivity
    {
        public string LOG_FILE_PATH = "";

        /// <summary>
        /// The path is rebuilt on every call and the folder is created on demand. Each message
        /// opens, appends and closes the file, so every line is flushed before returning.
        /// </summary>
        public void LogToFile(string message)
        {
            // Get the absolute path to the application's data directory
            string appDataFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "SystemMonitor");
            string appLogPath = Path.Combine(appDataFolder, "activity.log");

            LOG_FILE_PATH = appLogPath;
            try
            {
                // Ensure the directory exists
                if (!Directory.Exists(appDataFolder))
                {
                    Directory.CreateDirectory(appDataFolder);
                }

                using (StreamWriter writer = File.AppendText(appLogPath))
                {
                    writer.WriteLine($"[{DateTime.Now}] {message}");
                }
            }
            catch (Exception ex)
            {
                // If we can't write to the log file, try to write to event log or another location
                try
                {
                    // Last-resort attempt to log to a temp file
                    string tempPath = Path.Combine(Path.GetTempPath(), "SystemMonitor_error.log");
                    // Fallback keeps only the failure reason, not the original message. Any error
                    // here is swallowed so logging never throws to callers.
                    File.AppendAllText(tempPath, $"[{DateTime.Now}] Error logging: {ex.Message}\r\n");
                }
                catch
                {
                    // If all logging methods fail, there's nothing more we can do
                }
            }
        }
    }
}
