/*
 * Exports Windows event logs by running wevtutil (and PowerShell once) as child processes and
 * writing .evtx or .xml files into a destination directory. ExportWindowsEventLogs merges two
 * configured name lists, keeps only the names that GetAvailableEventLogs reports, and exports each
 * one with a time filter. If an export fails, it falls back to ExportEventLogToXmlUsingWevtutil.
 * ExportJalvinoLogs exports every available log whose name contains a fixed substring, then uses
 * GetEventProviders to find matching providers in the Application log and exports their events as
 * XML. Failures are logged through the shared logger and swallowed at each level, so one bad log
 * never stops the others.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;

namespace LogCollector
{
    /// <summary>
    /// Class for exporting Windows Event Logs
    /// </summary>
    public class EventLogExporter
    {
        /// <summary>
        /// Each instance creates its own LogActivity, and every progress and error message in this
        /// class goes through its LogToFile.
        /// </summary>
        private LogActivity logger = new LogActivity();

        /// <summary>
        /// Exports Windows Event Logs to the specified directory
        /// </summary>
        /// <param name="destinationDir">Destination directory to save event logs</param>
        /// <param name="days">Number of days of history to include (15 days)</param>
        public void ExportWindowsEventLogs(string destinationDir, int days)
        {
            // The outer handler covers reading the configuration and listing the logs; an
            // exception there ends the whole export, but it is only logged and never rethrown to
            // the caller.
            try
            {
                logger.LogToFile("Exporting Windows Event Logs for the past 15 days...");

                // Get list of event logs to collect - combining standard and additional logs
                string[] standardLogs = AppConfig.Logging.StandardEventLogs;
                string[] additionalLogs = AppConfig.Logging.AdditionalEventLogs;

                // Copying into a new list keeps AddRange from touching the configured arrays.
                // Duplicates are not removed, so a name in both arrays is processed twice with the
                // same output path.
                var allEventLogs = new List<string>(standardLogs);
                allEventLogs.AddRange(additionalLogs);

                // Get all available event logs to check which ones exist
                var availableLogs = GetAvailableEventLogs();
                // GetAvailableEventLogs returns an empty list when listing fails, and then every
                // configured log is skipped below.
                logger.LogToFile($"Found {availableLogs.Count} available event logs");

                foreach (var logName in allEventLogs)
                {
                    // This per-log handler lets the loop move on to the next name when one export
                    // throws.
                    try
                    {
                        logger.LogToFile($"Exporting {logName} events...");

                        // Check if this log exists on the system
                        if (!availableLogs.Contains(logName, StringComparer.OrdinalIgnoreCase))
                        {
                            logger.LogToFile($"  Log {logName} not found on this system - skipping");
                            continue;
                        }

                        // Create Windows event query for the last X days
                        // Format: *[System[TimeCreated[timediff(@SystemTime) <= milliseconds]]]
                        // where milliseconds = days * 24 * 60 * 60 * 1000
                        string query = $"*[System[TimeCreated[timediff(@SystemTime) <= {days * 24L * 60 * 60 * 1000}]]]";

                        // Channel names can contain slashes, which Path.Combine would treat as
                        // folders. For example, "Microsoft-Windows-PowerShell/Operational" becomes
                        // "Microsoft-Windows-PowerShell_Operational.evtx".
                        string sanitizedLogName = logName.Replace('/', '_').Replace('\\', '_');
                        string outputFilePath = Path.Combine(destinationDir, $"{sanitizedLogName}.evtx");

                        // Use wevtutil to export the event log - more reliable for direct export
                        using (Process process = new Process())
                        {
                            process.StartInfo.FileName = "wevtutil.exe";
                            // epl exports the log to a file, and /q applies the XPath filter built
                            // above. The 24L makes the millisecond product a long: days=15 gives
                            // 1,296,000,000, but days=30 gives 2,592,000,000, which is above
                            // int.MaxValue. Quotes keep names and paths with spaces as single
                            // arguments.
                            process.StartInfo.Arguments = $"epl \"{logName}\" \"{outputFilePath}\" /q:\"{query}\"";
                            // Redirecting the standard streams requires UseShellExecute to be
                            // false.
                            process.StartInfo.UseShellExecute = false;
                            process.StartInfo.CreateNoWindow = true;
                            process.StartInfo.RedirectStandardOutput = true;
                            process.StartInfo.RedirectStandardError = true;

                            process.Start();
                            string stdOut = process.StandardOutput.ReadToEnd();
                            string stdErr = process.StandardError.ReadToEnd();
                            // Waiting only after both streams are read to the end makes ExitCode
                            // available for the check below.
                            process.WaitForExit();

                            // A zero exit code means success; any other value sends the same log
                            // and filter through the XML path, using the same sanitized name with
                            // an .xml extension.
                            if (process.ExitCode == 0)
                            {
                                logger.LogToFile($"  Successfully exported {logName} to {outputFilePath}");
                            }
                            else
                            {
                                logger.LogToFile($"  Failed to export {logName}: {stdErr}");
                                // Fall back to XML export for this specific log if EVTX export fails
                                var xmlOutputPath = Path.Combine(destinationDir, $"{sanitizedLogName}.xml");
                                ExportEventLogToXmlUsingWevtutil(logName, query, xmlOutputPath);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged only as a warning, so the remaining names are still exported.
                        logger.LogToFile($"  Warning: Error exporting {logName}: {ex.Message}");
                        // Continue with next log even if one fails
                    }
                }

                logger.LogToFile("Windows Event Log export completed");
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error exporting Windows Event Logs: {ex.Message}");
                // Continue execution even if event log export fails
            }
        }

        /// <summary>
        /// Gets a list of all available event logs on the system
        /// </summary>
        /// <returns>List of available event log names</returns>
        private List<string> GetAvailableEventLogs()
        {
            // The result is never null; on failure it holds whatever lines were read before the
            // exception, possibly none.
            var logs = new List<string>();

            try
            {
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = "wevtutil.exe";
                    process.StartInfo.Arguments = "el"; // List all event logs
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.RedirectStandardOutput = true;

                    process.Start();
                    string line;
                    // Each output line of "wevtutil el" is one log name. Blank lines are dropped
                    // and the rest are trimmed before they are stored.
                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            logs.Add(line.Trim());
                        }
                    }
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error getting available event logs: {ex.Message}");
            }

            return logs;
        }

        /// <summary>
        /// Exports an event log to XML using wevtutil
        /// </summary>
        private void ExportEventLogToXmlUsingWevtutil(string logName, string query, string outputFilePath)
        {
            // Any exception, including a failure to create the output file, is logged and not
            // rethrown, so the calling export loops continue.
            try
            {
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = "wevtutil.exe";
                    // qe prints the matching events; /f:XML selects XML rendering instead of text.
                    process.StartInfo.Arguments = $"qe \"{logName}\" /q:\"{query}\" /f:XML";
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.RedirectStandardOutput = true;

                    process.Start();

                    // Create XML writer to save output
                    using (var xmlWriter = XmlWriter.Create(outputFilePath, new XmlWriterSettings { Indent = true }))
                    {
                        xmlWriter.WriteStartDocument();
                        // Without the /e option, qe emits a series of Event elements with no
                        // enclosing root, so the writer supplies an Events root around them.
                        xmlWriter.WriteStartElement("Events");

                        // The whole query result is buffered in memory as one string before it is
                        // written.
                        string xmlOutput = process.StandardOutput.ReadToEnd();

                        // If XML output is valid, write it to the file
                        if (!string.IsNullOrEmpty(xmlOutput))
                        {
                            // Add raw output directly (not perfect XML but will get the events)
                            xmlWriter.WriteRaw(xmlOutput);
                        }

                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndDocument();
                    }

                    // The file is already closed when the process is awaited, so a nonzero exit
                    // code below still leaves the partially filled file on disk.
                    process.WaitForExit();

                    if (process.ExitCode == 0)
                    {
                        logger.LogToFile($"  Successfully exported {logName} to XML at {outputFilePath}");
                    }
                    else
                    {
                        logger.LogToFile($"  Failed to export {logName} to XML");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error exporting {logName} to XML: {ex.Message}");
            }
        }

        /// <summary>
        /// Exports Jalvino-specific logs from the Application log
        /// </summary>
        /// <param name="destinationDir">Destination directory to save Jalvino logs</param>
        /// <param name="days">Number of days of history to include (15 days)</param>
        public void ExportJalvinoLogs(string destinationDir, int days)
        {
            // The steps are independent: the Application-log provider search runs whether or not
            // any matching log names were found.
            try
            {
                logger.LogToFile("Exporting JalvinoServiceStatus logs...");

                // First check if there are dedicated Jalvino logs
                var availableLogs = GetAvailableEventLogs();
                // The match is a case-insensitive substring test on the names returned by
                // GetAvailableEventLogs.
                var jalvinoLogs = availableLogs.Where(log =>
                    log.IndexOf("jalvino", StringComparison.OrdinalIgnoreCase) >= 0).ToList();

                if (jalvinoLogs.Count > 0)
                {
                    logger.LogToFile($"Found {jalvinoLogs.Count} Jalvino-related logs");

                    // Export each Jalvino-related log
                    foreach (var logName in jalvinoLogs)
                    {
                        logger.LogToFile($"Exporting Jalvino-related log: {logName}");

                        // Slashes are replaced the same way as in ExportWindowsEventLogs, so
                        // channel names map to flat file names.
                        string sanitizedLogName = logName.Replace('/', '_').Replace('\\', '_');
                        string outputFilePath = Path.Combine(destinationDir, $"{sanitizedLogName}.evtx");

                        try
                        {
                            // Use wevtutil to directly export the log
                            using (Process process = new Process())
                            {
                                process.StartInfo.FileName = "wevtutil.exe";
                                // Unlike ExportWindowsEventLogs, no /q filter is passed, so the
                                // whole log is exported and days does not limit it.
                                process.StartInfo.Arguments = $"epl \"{logName}\" \"{outputFilePath}\"";
                                process.StartInfo.UseShellExecute = false;
                                process.StartInfo.CreateNoWindow = true;
                                process.StartInfo.RedirectStandardOutput = true;
                                process.StartInfo.RedirectStandardError = true;

                                process.Start();
                                process.WaitForExit();

                                // On a nonzero exit the XML fallback below uses the query "*",
                                // which matches every event in the log.
                                if (process.ExitCode == 0)
                                {
                                    logger.LogToFile($"Successfully exported {logName} log to {outputFilePath}");
                                }
                                else
                                {
                                    logger.LogToFile($"Failed to export {logName} log - trying XML export");

                                    // Fallback to XML export
                                    string xmlPath = Path.Combine(destinationDir, $"{sanitizedLogName}.xml");
                                    // Query for all events
                                    string query = "*";
                                    ExportEventLogToXmlUsingWevtutil(logName, query, xmlPath);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.LogToFile($"Error exporting {logName}: {ex.Message}");
                        }
                    }
                }
                else
                {
                    // This is only logged; the method goes on to search the Application log.
                    logger.LogToFile("No dedicated Jalvino logs found, checking Application log");
                }

                // Always check the Application log for Jalvino events since they're commonly logged there
                logger.LogToFile("Attempting to find Jalvino events in Application log...");

                // Look for relevant providers in the Application log
                var providers = GetEventProviders("Application");
                // The providers are filtered with the same case-insensitive substring test used
                // for the log names.
                var jalvinoProviders = providers.Where(p =>
                    p.IndexOf("jalvino", StringComparison.OrdinalIgnoreCase) >= 0).ToList();

                if (jalvinoProviders.Count > 0)
                {
                    logger.LogToFile($"Found {jalvinoProviders.Count} Jalvino-related providers in Application log");

                    // Export events from each Jalvino-related provider
                    foreach (var provider in jalvinoProviders)
                    {
                        string sanitizedProvider = provider.Replace('/', '_').Replace('\\', '_');
                        // The filter combines the provider name with the time limit; days=15 gives
                        // timediff <= 1,296,000,000 ms.
                        string query = $"*[System[Provider[@Name='{provider}'] and TimeCreated[timediff(@SystemTime) <= {days * 24L * 60 * 60 * 1000}]]]";
                        // Output files are named after the provider and prefixed with
                        // Application_, so each matching provider gets its own XML file.
                        string outputFilePath = Path.Combine(destinationDir, $"Application_{sanitizedProvider}.xml");

                        ExportEventLogToXmlUsingWevtutil("Application", query, outputFilePath);
                    }
                }
                else
                {
                    logger.LogToFile("No Jalvino-related providers found in Application log");
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error exporting Jalvino logs: {ex.Message}");
            }
        }

        /// <summary>
        /// Gets a list of event providers in the specified log
        /// </summary>
        private List<string> GetEventProviders(string logName)
        {
            // The returned list may be empty; the gli fallback runs only when the PowerShell step
            // throws, not when it simply finds no providers.
            var providers = new List<string>();

            try
            {
                using (Process process = new Process())
                {
                    // Single quotes are doubled so the name stays inside a PowerShell
                    // single-quoted string ("a'b" becomes "a''b"). Double quotes are removed so
                    // they cannot end the -Command argument early.
                    string escapedLogName = logName.Replace("'", "''").Replace("\"", string.Empty);
                    process.StartInfo.FileName = "powershell.exe";
                    // The pipeline reads at most 100 events (/c:100) from the last 86,400,000 ms,
                    // which is 24 hours. A regex captures each Provider Name attribute, and
                    // Sort-Object -Unique removes duplicates. Inside the C# string, {{ }} produce
                    // literal braces; inside the PowerShell string, '' is a literal quote. The
                    // result therefore reflects only recent events, not the caller's days window.
                    process.StartInfo.Arguments = $"-Command \"& {{wevtutil qe '{escapedLogName}' /q:'*[System[TimeCreated[timediff(@SystemTime) <= 86400000]]]' /f:XML /c:100 | Select-String -Pattern '<Provider Name=''([^'']*)''' -AllMatches | ForEach-Object {{ $_.Matches }} | ForEach-Object {{ $_.Groups[1].Value }} | Sort-Object -Unique}}\"";
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.RedirectStandardOutput = true;

                    process.Start();
                    string line;
                    // The pipeline writes one provider name per line; blank lines are skipped and
                    // the rest are trimmed.
                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            providers.Add(line.Trim());
                        }
                    }
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                // This fallback is reached only if the first process throws, for example when
                // powershell.exe cannot be started.
                logger.LogToFile($"Error getting providers for log {logName}: {ex.Message}");

                // Fallback: read the publisher from the log information reported by wevtutil
                try
                {
                    using (Process process = new Process())
                    {
                        process.StartInfo.FileName = "wevtutil.exe";
                        // gli prints the log's configuration as "name: value" lines.
                        process.StartInfo.Arguments = $"gli \"{logName}\"";
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.CreateNoWindow = true;
                        process.StartInfo.RedirectStandardOutput = true;

                        process.Start();
                        var logInfo = process.StandardOutput.ReadToEnd();
                        process.WaitForExit();

                        // Extract publishers from log info
                        var publishers = logInfo.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var publisher in publishers)
                        {
                            // The prefix test is case-sensitive, and the break after the first
                            // matching line means this path adds at most one provider.
                            if (publisher.Trim().StartsWith("publisher: "))
                            {
                                var publisherName = publisher.Trim().Substring("publisher: ".Length);
                                if (!string.IsNullOrEmpty(publisherName))
                                {
                                    providers.Add(publisherName);
                                }
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex2)
                {
                    // A second failure is also only logged, and the method still returns the empty
                    // list.
                    logger.LogToFile($"Error in fallback provider lookup for {logName}: {ex2.Message}");
                }
            }

            return providers;
        }
    }
}
