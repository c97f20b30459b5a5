/*
 * Collects the machine's open TCP and UDP endpoints by running netstat, parsing each row into a
 * PortInfo record, adding details about the owning process, and writing the results into a
 * destination directory. ExportPortAnalysis is the single entry point. It fills one shared list
 * through GetTcpConnections and then GetUdpConnections, sorts the list, and serializes it to
 * OpenPorts.json. It then saves an unparsed netstat dump and, when ports of interest were
 * supplied, writes a per-port text report. Each collector and writer catches and logs its own
 * exceptions, so a failure in one step leaves the others running and can produce a partial list.
 * Rows whose local port is in the configured set are flagged Highlighted, and only those rows feed
 * the detailed report.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Linq;

namespace LogCollector
{
    /// <summary>
    /// Holds only a set of ports to flag and a logger, so instances keep no other state between
    /// calls and ExportPortAnalysis can be run repeatedly, with the same directory or a different
    /// one.
    /// </summary>
    public class PortAnalyzer
    {
        /// <summary>
        /// Ports whose rows get Highlighted set to true; it is searched with List.Contains once per
        /// parsed row, so duplicate entries change nothing.
        /// </summary>
        private readonly List<int> _portsOfInterest;

        private LogActivity logger = new LogActivity();

        public PortAnalyzer(IEnumerable<int> portsOfInterest = null)
        {
            // A null argument becomes an empty list, which disables highlighting and the detailed
            // report; otherwise the sequence is enumerated once into a new list, so later changes
            // to the caller's collection are not seen.
            _portsOfInterest = portsOfInterest?.ToList() ?? new List<int>();
        }

        /// <summary>
        /// Returns destinationDir on success and null when an exception reaches this level, which
        /// covers directory creation, JSON serialization and writing OpenPorts.json; errors inside
        /// the TCP, UDP, raw dump and detailed report steps are logged by those methods and do not
        /// change the return value.
        /// </summary>
        public string ExportPortAnalysis(string destinationDir)
        {
            try
            {
                // CreateDirectory below also creates missing parent folders and leaves an existing
                // folder as it is; TCP collection then runs before UDP, both appending to one
                // list, so a netstat failure in either leaves that protocol absent instead of
                // aborting the export.
                logger.LogToFile("Analyzing open ports and their associated applications...");

                // Ensure destination directory exists
                Directory.CreateDirectory(destinationDir);

                // Collection to store port information
                List<PortInfo> portInfoList = new List<PortInfo>();

                // Get TCP connections
                GetTcpConnections(portInfoList);

                // Get UDP connections
                GetUdpConnections(portInfoList);

                // Log counts
                int tcpCount = portInfoList.Count(p => p.IsTcp);
                // UDP rows are counted as those with IsTcp false, so tcpCount plus udpCount always
                // equals the list count.
                int udpCount = portInfoList.Count(p => !p.IsTcp);
                // Stays 0 when no ports of interest were given, since nothing else sets
                // Highlighted.
                int highlightedCount = portInfoList.Count(p => p.Highlighted);

                logger.LogToFile($"Found {portInfoList.Count} total connections ({tcpCount} TCP, {udpCount} UDP)");
                logger.LogToFile($"Found {highlightedCount} connections using ports of special interest");

                // Sort by TCP/UDP and port number
                portInfoList = portInfoList.OrderBy(p => p.IsTcp ? 0 : 1).ThenBy(p => p.Port).ToList();

                // Export as JSON
                string jsonPath = Path.Combine(destinationDir, "OpenPorts.json");
                // The list reaching here is ordered TCP first (key 0), then UDP (key 1), each by
                // ascending port; for example TCP 443, UDP 53, TCP 135 become TCP 135, TCP 443,
                // UDP 53. Property names in the file follow the JsonPropertyName attributes on
                // PortInfo.
                string jsonData = JsonSerializer.Serialize(portInfoList, new JsonSerializerOptions { WriteIndented = true });
                // Overwrites any OpenPorts.json left by an earlier run in the same directory.
                File.WriteAllText(jsonPath, jsonData);
                logger.LogToFile($"Port analysis saved to {jsonPath}");

                // Export raw netstat output
                string rawNetstatPath = Path.Combine(destinationDir, "NetstatOutput.txt");
                // This is a third, separate netstat run, so its contents can differ from the
                // parsed rows if connections change between calls.
                SaveNetstatOutput(rawNetstatPath);

                // Create detailed report for ports of interest if any exist
                if (_portsOfInterest.Count > 0)
                {
                    string detailedPortReportPath = Path.Combine(destinationDir, "PortsOfInterest_DetailedReport.txt");
                    // The report receives the sorted highlighted rows and is written even when
                    // none matched, in which case it holds only its header and a notice.
                    CreateDetailedPortReport(detailedPortReportPath, portInfoList.Where(p => p.Highlighted).ToList());
                }

                return destinationDir;
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error analyzing ports: {ex.Message}");
                // Only ex.Message is logged; callers must treat null as failure.
                return null;
            }
        }

        /// <summary>
        /// Writes a plain-text report that groups highlighted rows by port number. Each group gets
        /// an optional known-usage line, a connection count and per-row process details, including
        /// live figures fetched again by process ID at report time.
        /// </summary>
        private void CreateDetailedPortReport(string outputPath, List<PortInfo> highlightedPorts)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(outputPath))
                {
                    writer.WriteLine("=== DETAILED REPORT ON PORTS OF SPECIAL INTEREST ===");
                    writer.WriteLine($"Generated: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
                    writer.WriteLine($"Computer Name: {Environment.MachineName}");
                    writer.WriteLine();

                    if (highlightedPorts.Count == 0)
                    {
                        writer.WriteLine("No ports of special interest are currently in use.");
                        // Returning inside the using block still closes the file, but skips the
                        // success log message at the end of the method.
                        return;
                    }

                    // Group by port number
                    var groupedPorts = highlightedPorts.GroupBy(p => p.Port).OrderBy(g => g.Key);

                    // Groups come out in ascending port order. A port used by both TCP and UDP
                    // forms a single group, and because GroupBy keeps source order, its TCP rows
                    // are listed before its UDP rows.
                    foreach (var portGroup in groupedPorts)
                    {
                        int port = portGroup.Key;
                        writer.WriteLine($"PORT {port}");
                        writer.WriteLine(new string('=', 50));
                        writer.WriteLine();

                        // Provide common usage information where known
                        string commonUsage = GetCommonPortUsage(port);
                        // GetCommonPortUsage returns null for ports it does not know, which skips
                        // this line.
                        if (!string.IsNullOrEmpty(commonUsage))
                        {
                            writer.WriteLine($"COMMON USAGE: {commonUsage}");
                            writer.WriteLine();
                        }

                        // Add connection details for this port
                        writer.WriteLine($"ACTIVE CONNECTIONS: {portGroup.Count()}");
                        writer.WriteLine();

                        foreach (var info in portGroup)
                        {
                            writer.WriteLine($"Protocol: {info.Protocol}");
                            writer.WriteLine($"Local Address: {info.LocalAddress}");
                            writer.WriteLine($"State: {info.State}");
                            writer.WriteLine($"Process ID: {info.ProcessId}");
                            writer.WriteLine($"Process Name: {info.ProcessName}");
                            writer.WriteLine($"Process Path: {info.ProcessPath}");
                            if (!string.IsNullOrEmpty(info.ProcessDescription))
                                writer.WriteLine($"Description: {info.ProcessDescription}");
                            if (!string.IsNullOrEmpty(info.CompanyName))
                                writer.WriteLine($"Company: {info.CompanyName}");

                            // Add process details if available
                            try
                            {
                                // The process is looked up again here instead of reusing the data
                                // from AddProcessDetails, so it may have exited since collection.
                                // Any exception in this block, from the lookup or from reading a
                                // property, adds one fallback line after whatever live lines were
                                // already written.
                                Process process = Process.GetProcessById(info.ProcessId);
                                writer.WriteLine($"Start Time: {process.StartTime}");
                                writer.WriteLine($"CPU Time: {process.TotalProcessorTime}");
                                // Integer division truncates, so a working set of 157,286,400
                                // bytes prints 150 MB and anything under 1 MB prints 0 MB.
                                writer.WriteLine($"Memory Usage: {process.WorkingSet64 / 1024 / 1024} MB");

                                // Try to get command line
                                string commandLine = GetProcessCommandLine(info.ProcessId);
                                // GetProcessCommandLine reports any failure as an empty string,
                                // which leaves this line out.
                                if (!string.IsNullOrEmpty(commandLine))
                                {
                                    writer.WriteLine($"Command Line: {commandLine}");
                                }
                            }
                            catch
                            {
                                writer.WriteLine("Process is no longer running or access denied");
                            }

                            writer.WriteLine();
                        }

                        writer.WriteLine(new string('-', 50));
                        writer.WriteLine();
                    }
                }

                logger.LogToFile($"Detailed report on ports of interest saved to {outputPath}");
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error creating detailed port report: {ex.Message}");
            }
        }

        /// <summary>
        /// Runs netstat -ano -p TCP, parses each data row after the column header, flags ports of
        /// interest, fills in process details and appends the row to the shared list; rows that do
        /// not parse are dropped without logging.
        /// </summary>
        private void GetTcpConnections(List<PortInfo> portInfoList)
        {
            try
            {
                logger.LogToFile("Retrieving TCP connections...");

                using (Process process = new Process())
                {
                    process.StartInfo.FileName = "netstat";
                    process.StartInfo.Arguments = "-ano -p TCP";
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;

                    process.Start();

                    string line;
                    bool headerPassed = false;

                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        // Skip header lines
                        if (!headerPassed)
                        {
                            // Everything up to and including the first line containing "Local
                            // Address" is skipped, which drops the banner and column header; if no
                            // line contains that text, no rows are parsed at all.
                            if (line.Contains("Local Address"))
                            {
                                headerPassed = true;
                            }
                            continue;
                        }

                        if (string.IsNullOrWhiteSpace(line)) continue;

                        // Parse netstat output
                        var portInfo = ParseNetstatTcpLine(line);
                        if (portInfo != null)
                        {
                            // Check if port is of interest
                            if (_portsOfInterest.Contains(portInfo.Port))
                            {
                                portInfo.Highlighted = true;
                            }

                            // Add process details
                            AddProcessDetails(portInfo);

                            // AddProcessDetails runs once per row, so a process that owns many
                            // sockets is looked up once for each of them.
                            portInfoList.Add(portInfo);
                        }
                    }

                    // Output is read to the end before waiting, so the child cannot block on a
                    // full output pipe while this thread waits for it to exit.
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error getting TCP connections: {ex.Message}");
            }
        }

        /// <summary>
        /// Same flow as GetTcpConnections but for netstat -ano -p UDP, differing only in the parser
        /// used and the log text.
        /// </summary>
        private void GetUdpConnections(List<PortInfo> portInfoList)
        {
            try
            {
                logger.LogToFile("Retrieving UDP connections...");

                using (Process process = new Process())
                {
                    process.StartInfo.FileName = "netstat";
                    process.StartInfo.Arguments = "-ano -p UDP";
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;

                    process.Start();

                    string line;
                    bool headerPassed = false;

                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        // Skip header lines
                        if (!headerPassed)
                        {
                            if (line.Contains("Local Address"))
                            {
                                headerPassed = true;
                            }
                            continue;
                        }

                        if (string.IsNullOrWhiteSpace(line)) continue;

                        // Parse netstat output
                        var portInfo = ParseNetstatUdpLine(line);
                        if (portInfo != null)
                        {
                            // Check if port is of interest
                            if (_portsOfInterest.Contains(portInfo.Port))
                            {
                                portInfo.Highlighted = true;
                            }

                            // Add process details
                            AddProcessDetails(portInfo);

                            portInfoList.Add(portInfo);
                        }
                    }

                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error getting UDP connections: {ex.Message}");
            }
        }

        private PortInfo ParseNetstatTcpLine(string line)
        {
            try
            {
                // Split the line into components using regex to handle multiple spaces
                var parts = Regex.Split(line.Trim(), @"\s+");

                // Rows with fewer fields return null; extra fields are ignored, since the PID is
                // read from index 4 and not from the end.
                if (parts.Length < 5) return null;

                // Extract port information from local address
                string localAddress = parts[1];
                int port = 0;

                // Extract the port number from address:port format or xxx.xxx.xxx.xxx:port
                if (localAddress.Contains(":"))
                {
                    // Splitting on every colon and taking the last piece also handles bracketed
                    // IPv6 addresses: "[::1]:5000" splits into four pieces, and the last one is
                    // 5000.
                    string[] addressParts = localAddress.Split(':');
                    if (addressParts.Length >= 2 && int.TryParse(addressParts[addressParts.Length - 1], out port))
                    {
                        // Successfully extracted port
                    }
                    else
                    {
                        return null; // Can't parse port
                    }
                }
                else
                {
                    return null; // Not an address we can parse
                }

                // Get process ID (last item in the line)
                int processId = int.TryParse(parts[4], out int pid) ? pid : 0;

                // A PID field that is not a number becomes 0, which AddProcessDetails then treats
                // as a system process; LocalAddress keeps the full address:port text.
                return new PortInfo
                {
                    Protocol = "TCP",
                    Port = port,
                    LocalAddress = localAddress,
                    State = parts[3],
                    ProcessId = processId,
                    IsTcp = true
                };
            }
            catch
            {
                // Any unexpected exception is treated the same way as a row that cannot be parsed.
                return null;
            }
        }

        private PortInfo ParseNetstatUdpLine(string line)
        {
            try
            {
                // Split the line into components using regex to handle multiple spaces
                var parts = Regex.Split(line.Trim(), @"\s+");

                if (parts.Length < 4) return null;

                // Extract port information from local address
                string localAddress = parts[1];
                int port = 0;

                // Extract the port number from address:port format or xxx.xxx.xxx.xxx:port
                if (localAddress.Contains(":"))
                {
                    string[] addressParts = localAddress.Split(':');
                    if (addressParts.Length >= 2 && int.TryParse(addressParts[addressParts.Length - 1], out port))
                    {
                        // Successfully extracted port
                    }
                    else
                    {
                        return null; // Can't parse port
                    }
                }
                else
                {
                    return null; // Not an address we can parse
                }

                // Get process ID (last item in the line)
                int processId = int.TryParse(parts[3], out int pid) ? pid : 0;

                // State is fixed to "*" for every UDP row, so the JSON and the report always carry
                // a value.
                return new PortInfo
                {
                    Protocol = "UDP",
                    Port = port,
                    LocalAddress = localAddress,
                    State = "*", // UDP is stateless
                    ProcessId = processId,
                    IsTcp = false
                };
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fills in name, path, description and company on the given row; it never throws, and
        /// writes placeholder text for whatever it cannot read.
        /// </summary>
        private void AddProcessDetails(PortInfo portInfo)
        {
            try
            {
                // ID 0, which includes any PID that failed to parse, negative IDs and ID 4 get
                // fixed labels without any process lookup.
                if (portInfo.ProcessId <= 0 || portInfo.ProcessId == 4)  // 4 is System
                {
                    portInfo.ProcessName = "System";
                    portInfo.ProcessPath = "System";
                    portInfo.ProcessDescription = "Windows System Process";
                    portInfo.CompanyName = "Microsoft Corporation";
                    return;
                }

                // Get process information
                Process process = Process.GetProcessById(portInfo.ProcessId);
                // GetProcessById above throws when no process has that ID, for example when it
                // exited after netstat ran; the outer catch then sets name and path to "Unknown".
                portInfo.ProcessName = process.ProcessName;

                // Try to get executable path and details
                try
                {
                    // MainModule can throw for processes that cannot be inspected; the inner catch
                    // then keeps the name already read, sets only the path to "Access Denied", and
                    // leaves description and company null.
                    portInfo.ProcessPath = process.MainModule?.FileName ?? "Unknown";

                    // Try to get version info
                    if (File.Exists(portInfo.ProcessPath))
                    {
                        // Version details are read only when the path exists on disk, so
                        // placeholder paths skip this step; the JSON then carries nulls for these
                        // two fields, while the text report omits their lines.
                        FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(portInfo.ProcessPath);
                        portInfo.ProcessDescription = versionInfo.FileDescription;
                        portInfo.CompanyName = versionInfo.CompanyName;
                    }
                }
                catch
                {
                    // Some processes may not allow access to path or module
                    portInfo.ProcessPath = "Access Denied";
                }
            }
            catch
            {
                // Process might be terminated or we don't have permission
                portInfo.ProcessName = "Unknown";
                portInfo.ProcessPath = "Unknown";
            }
        }

        private void WritePortInfoToText(StreamWriter writer, PortInfo portInfo)
        {
            writer.WriteLine($"Port: {portInfo.Port} ({portInfo.Protocol})");
            writer.WriteLine($"Local Address: {portInfo.LocalAddress}");
            writer.WriteLine($"State: {portInfo.State}");
            writer.WriteLine($"Process ID: {portInfo.ProcessId}");
            writer.WriteLine($"Process Name: {portInfo.ProcessName}");
            writer.WriteLine($"Process Path: {portInfo.ProcessPath}");
            if (!string.IsNullOrEmpty(portInfo.ProcessDescription))
                writer.WriteLine($"Description: {portInfo.ProcessDescription}");
            if (!string.IsNullOrEmpty(portInfo.CompanyName))
                writer.WriteLine($"Company: {portInfo.CompanyName}");
            writer.WriteLine();
        }

        /// <summary>
        /// Copies the unfiltered output of netstat -ano into a text file line by line, under a
        /// short header with the current time and machine name; unlike the parsers, it keeps the
        /// banner lines and both protocols.
        /// </summary>
        private void SaveNetstatOutput(string outputPath)
        {
            try
            {
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = "netstat";
                    process.StartInfo.Arguments = "-ano";  // All connections with numeric IPs and PIDs
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;

                    process.Start();

                    // The writer is opened only after netstat has started, so a launch failure
                    // creates no file; the using block closes the file before the exit wait and
                    // the log message.
                    using (StreamWriter writer = new StreamWriter(outputPath))
                    {
                        writer.WriteLine("=== Raw Netstat Output ===");
                        writer.WriteLine($"Generated: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
                        writer.WriteLine($"Computer Name: {Environment.MachineName}");
                        writer.WriteLine();

                        string output;
                        while ((output = process.StandardOutput.ReadLine()) != null)
                        {
                            writer.WriteLine(output);
                        }
                    }

                    process.WaitForExit();
                    logger.LogToFile($"Raw netstat output saved to {outputPath}");
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error saving netstat output: {ex.Message}");
            }
        }

        // Helper method to get command line for a process
        private string GetProcessCommandLine(int processId)
        {
            // Reads the process command line through wmic in list format, whose output includes a
            // line starting with "CommandLine="; any failure to start or read it returns an empty
            // string instead of throwing.
            try
            {
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = "wmic";
                    process.StartInfo.Arguments = $"process where processid={processId} get commandline /format:list";
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;

                    process.Start();
                    // ReadToEnd comes before WaitForExit for the same pipe-buffer reason as in the
                    // netstat readers.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();

                    // Extract command line
                    string pattern = @"CommandLine=(.+)";
                    // "." does not match a newline, so the capture stops at the end of the
                    // CommandLine line. Trim removes the trailing carriage return, so a process
                    // with an empty command line yields an empty string.
                    Match match = Regex.Match(output, pattern);
                    if (match.Success && match.Groups.Count > 1)
                    {
                        return match.Groups[1].Value.Trim();
                    }
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        private string FormatCsvField(string field)
        {
            if (string.IsNullOrEmpty(field)) return "";

            // If field contains commas, quotes or newlines, wrap in quotes and escape internal quotes
            if (field.Contains(",") || field.Contains("\"") || field.Contains("\n") || field.Contains("\r"))
            {
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            }

            return field;
        }

        // Get a description for common port usage
        private string GetCommonPortUsage(int port)
        {
            // Exact port cases are tried before the range case, so a listed port inside 60000 to
            // 65000, such as 60606, gets its own text; ports matching neither, for example 5000,
            // return null and callers omit the usage line.
            switch (port)
            {
                // Common services
                case 20: return "FTP Data Transfer";
                case 21: return "FTP Control";
                case 22: return "SSH";
                case 23: return "Telnet";
                case 25: return "SMTP";
                case 53: return "DNS";
                case 80: return "HTTP";
                case 443: return "HTTPS";
                case 3306: return "MySQL";
                case 3389: return "Remote Desktop Protocol (RDP)";
                case 6379: return "Redis";
                case 8080: return "Alternative HTTP Port/Proxy";
                case 8443: return "Alternative HTTPS Port";

                // Application and middleware ports
                case 9197: return "Custom application port - Used by Jalvino applications";
                case 4369: return "EPMD (Erlang Port Mapper Daemon) - Used by RabbitMQ";
                case 5672: return "AMQP - RabbitMQ default port";
                case 3002: return "Custom application port - Likely used by Jalvino web applications";
                case 8091: return "Couchbase Web Admin/API Port";
                case 27017: return "MongoDB default port";
                case 15672: return "RabbitMQ Management Interface";
                case 1883: return "MQTT (Message Queuing Telemetry Transport) - IoT messaging protocol";
                case 60606: return "Custom application port";

                // The range is inclusive: 60000 and 65000 both match, and 65001 does not.
                case int p when p >= 60000 && p <= 65000:
                    return "Dynamic/Private Range - Likely used for inter-process communication";

                default: return null;
            }
        }

        // Class to hold port information
        private class PortInfo
        {
            /// <summary>
            /// These snake_case names are the keys in OpenPorts.json; for example, ProcessId is
            /// written as process_id.
            /// </summary>
            [JsonPropertyName("port")]
            public int Port { get; set; }

            [JsonPropertyName("protocol")]
            public string Protocol { get; set; }

            [JsonPropertyName("local_address")]
            public string LocalAddress { get; set; }

            [JsonPropertyName("state")]
            public string State { get; set; }

            [JsonPropertyName("process_id")]
            public int ProcessId { get; set; }

            [JsonPropertyName("process_name")]
            public string ProcessName { get; set; }

            [JsonPropertyName("process_path")]
            public string ProcessPath { get; set; }

            [JsonPropertyName("process_description")]
            public string ProcessDescription { get; set; }

            [JsonPropertyName("company_name")]
            public string CompanyName { get; set; }

            /// <summary>
            /// Drives the sort order and the TCP/UDP counts; Protocol holds the same fact as text.
            /// </summary>
            [JsonPropertyName("is_tcp")]
            public bool IsTcp { get; set; }

            /// <summary>
            /// Set only by the collectors when the port is in the configured set; otherwise it
            /// keeps its default of false.
            /// </summary>
            [JsonPropertyName("highlighted")]
            public bool Highlighted { get; set; }
        }
    }
}
