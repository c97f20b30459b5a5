/*
 * Builds a JSON inventory of a fixed list of Windows services plus any related ones it discovers,
 * and writes it to a destination directory. ExportServicesAnalysis seeds a case-insensitive
 * dictionary with the default names, then merges entries from every setup.ini it finds, then
 * enriches and extends the same dictionary from the Service Control Manager and the HKLM Services
 * registry key. The order matters: setup.ini data goes in first, so Windows data later overwrites
 * the display name and, where the registry has values, the description and binary path. All
 * helpers report problems through the logger and swallow exceptions, so a failing step leaves
 * partial data rather than stopping the export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using LogCollector.Models;
using Microsoft.Win32;

namespace LogCollector
{
    /// <summary>
    /// Analyzes Jalvino services and outputs service information
    /// </summary>
    public class ServiceAnalyzer
    {
        /// <summary>
        /// Per-service record that is serialized to the output file. Dependencies and
        /// AdditionalInfo start empty, so the merge steps can append to them without null checks.
        /// </summary>
        private class ServiceInfo
        {
            [JsonPropertyName("service_name")]
            public string ServiceName { get; set; }

            [JsonPropertyName("display_name")]
            public string DisplayName { get; set; }

            [JsonPropertyName("description")]
            public string Description { get; set; }

            [JsonPropertyName("exists_in_system")]
            public bool ExistsInSystem { get; set; }

            [JsonPropertyName("is_installed")]
            public bool IsInstalled { get; set; }

            [JsonPropertyName("installation_status")]
            public string InstallationStatus { get; set; }

            [JsonPropertyName("start_type")]
            public string StartType { get; set; }

            [JsonPropertyName("current_status")]
            public string CurrentStatus { get; set; }

            [JsonPropertyName("status_description")]
            public string StatusDescription { get; set; }

            [JsonPropertyName("binary_path")]
            public string BinaryPath { get; set; }

            [JsonPropertyName("account")]
            public string Account { get; set; }

            [JsonPropertyName("exists_in_setup_ini")]
            public bool ExistsInSetupIni { get; set; }

            [JsonPropertyName("setup_ini_path")]
            public string SetupIniPath { get; set; }

            [JsonPropertyName("setup_ini_section")]
            public string SetupIniSection { get; set; }

            [JsonPropertyName("dependencies")]
            public List<string> Dependencies { get; set; } = new List<string>();

            [JsonPropertyName("additional_info")]
            public Dictionary<string, string> AdditionalInfo { get; set; } = new Dictionary<string, string>();
        }

        /// <summary>
        /// Every step writes its progress and errors here instead of throwing to the caller.
        /// </summary>
        private LogActivity logger = new LogActivity();
        
        // Paths to setup.ini files
        private readonly string[] _setupIniPaths =
        {
            @"C:\ProgramData\iasetup\setup.ini",
            @"C:\Program Files\" + AppConfig.BRAND_NAME + @"\Core\lcm\setup.ini",
            @"C:\Program Files (x86)\" + AppConfig.BRAND_NAME + @"\Core\lcm\setup.ini"
        };
        
        // Known service names
        private readonly string[] _defaultServiceNames = 
        {
            "isvcmgr",
            "IA_Webserver",
            "IADB-Viewer",
            "ia_analytics_svc",
            "ia_backup_scheduler",
            "ia_charts_svc",
            "ia_designer_svc",
            "ia_belmetor",
            "ia_formula_svc",
            "ia_logger_svc",
            "ia_mailer_svc",
            "ia_mnotification_svc",
            "ia_notification_svc",
            "ia_print_svc",
            "ia_scheduler_svc",
            "ia_workflow_svc",
            "IA_Printer"
        };

        /// <summary>
        /// Exports services analysis to the specified destination directory
        /// </summary>
        public string ExportServicesAnalysis(string destinationDir)
        {
            // Any exception that escapes the helpers is logged and turns the result into null, so
            // callers must check for null.
            try
            {
                logger.LogToFile("Analyzing services...");
                // Has no effect if the directory already exists.
                Directory.CreateDirectory(destinationDir);

                // Dictionary to track all services we find
                var services = new Dictionary<string, ServiceInfo>(StringComparer.OrdinalIgnoreCase);
                
                // First, include all the default services
                foreach (string serviceName in _defaultServiceNames)
                {
                    // Seeding means every default name appears in the output, even when neither
                    // setup.ini nor Windows knows about it.
                    services[serviceName] = new ServiceInfo 
                    { 
                        ServiceName = serviceName,
                        ExistsInSystem = false,
                        ExistsInSetupIni = false
                    };
                }
                
                // Try to find and parse setup.ini files
                var setupIniPaths = FindSetupIniFiles();
                logger.LogToFile($"Found {setupIniPaths.Count} setup.ini files");
                
                // Read data from setup.ini files
                foreach (var iniPath in setupIniPaths)
                {
                    // Each file merges into the same dictionary. When a service appears in several
                    // files, the last file read sets its SetupIniPath and SetupIniSection, while
                    // its other properties accumulate.
                    ReadServicesFromSetupIni(iniPath, services);
                }

                // Get service information from Windows
                GetWindowsServiceInfo(services);

                // Count services by status
                var installedCount = services.Values.Count(s => s.ExistsInSystem);
                // Only services found in Windows ever receive a Status string, so this count needs
                // no ExistsInSystem check; missing services carry "Not Installed" instead.
                var runningCount = services.Values.Count(s => s.CurrentStatus == "Running");
                var stoppedCount = services.Values.Count(s => s.ExistsInSystem && s.CurrentStatus == "Stopped");

                logger.LogToFile($"Found {services.Count} total services");
                logger.LogToFile($"Installed services: {installedCount}");
                logger.LogToFile($"Running services: {runningCount}");
                logger.LogToFile($"Stopped services: {stoppedCount}");

                // Create a JSON output
                var outputFile = Path.Combine(destinationDir, "JalvinoServices.json");
                // Sorted by name with the default string comparer, so the output order does not
                // depend on the order in which services were discovered.
                var jsonOutput = JsonSerializer.Serialize(
                    services.Values.OrderBy(s => s.ServiceName).ToList(),
                    new JsonSerializerOptions { WriteIndented = true });
                
                // Overwrites any JsonServices file left by an earlier run.
                File.WriteAllText(outputFile, jsonOutput);

                logger.LogToFile($"Service analysis saved to {outputFile}");
                // Returns the directory, not the file path, on success.
                return destinationDir;
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error analyzing services: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Find all setup.ini files in common locations
        /// </summary>
        private List<string> FindSetupIniFiles()
        {
            // Collects full paths. The fixed paths come first, then results from the fallback
            // search if it runs.
            List<string> iniFiles = new List<string>();
            
            // First, check the hardcoded paths
            foreach (var path in _setupIniPaths)
            {
                if (File.Exists(path))
                {
                    // Each fixed path is checked on its own, so any mix of the three locations can
                    // be found.
                    logger.LogToFile($"Found setup.ini at: {path}");
                    iniFiles.Add(path);
                }
            }
            
            // If we didn't find any, try a more exhaustive search
            if (iniFiles.Count == 0)
            {
                // The broad search runs only when none of the fixed paths exists, which keeps the
                // usual run fast.
                logger.LogToFile("Searching for setup.ini in common locations...");
                
                try
                {
                    // Check in ProgramData
                    string programData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    // A depth of 3 covers the root and two levels below it. The root is searched
                    // at 3, its subfolders at 2 and their subfolders at 1, and the next level gets
                    // 0 and returns at once.
                    FindFileRecursive(programData, "setup.ini", iniFiles, 3); // Limit depth to 3
                    
                    // Check in Program Files
                    string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    FindFileRecursive(programFiles, "setup.ini", iniFiles, 3);
                    
                    // Check in Program Files (x86) on 64-bit systems
                    if (Environment.Is64BitOperatingSystem)
                    {
                        string programFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                        // Program Files (x86) is searched only when the operating system is
                        // 64-bit.
                        FindFileRecursive(programFilesX86, "setup.ini", iniFiles, 3);
                    }
                }
                catch (Exception ex)
                {
                    logger.LogToFile($"Error searching for setup.ini: {ex.Message}");
                }
            }
            
            return iniFiles;
        }
        
        /// <summary>
        /// Recursively search for a file with limited depth
        /// </summary>
        private void FindFileRecursive(string directory, string filename, List<string> foundFiles, int maxDepth)
        {
            // Stops the recursion once the depth budget is used up, and skips paths that are not
            // directories.
            if (maxDepth <= 0 || !Directory.Exists(directory))
                return;
                
            try
            {
                // Check files in current directory
                foreach (var file in Directory.GetFiles(directory, filename, SearchOption.TopDirectoryOnly))
                {
                    // The filename contains no wildcards, so GetFiles matches only that exact
                    // name, compared without case on Windows.
                    logger.LogToFile($"Found {filename} at: {file}");
                    foundFiles.Add(file);
                }
                
                // Recursively search subdirectories
                foreach (var subdir in Directory.GetDirectories(directory))
                {
                    try
                    {
                        // Each level passes one less than its own budget, so the depth limit
                        // counts down along every branch.
                        FindFileRecursive(subdir, filename, foundFiles, maxDepth - 1);
                    }
                    catch
                    {
                        // Ignore errors in individual directories
                    }
                }
            }
            catch
            {
                // Ignore directories we can't access
            }
        }
        
        /// <summary>
        /// Read service information from setup.ini
        /// </summary>
        private void ReadServicesFromSetupIni(string iniPath, Dictionary<string, ServiceInfo> services)
        {
            // A read or parse failure is logged and the method returns. Sections merged before the
            // failure stay in the dictionary.
            try
            {
                logger.LogToFile($"Reading services from {iniPath}...");
                
                // Read the INI file into a structure we can parse
                var iniData = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
                // Key=value lines that come before the first section header have no section and
                // are dropped.
                string currentSection = null;
                
                foreach (string line in File.ReadAllLines(iniPath))
                {
                    // Trimming first lets indented headers, comments and keys be recognized.
                    string trimmedLine = line.Trim();
                    
                    // Skip empty lines and comments
                    if (string.IsNullOrWhiteSpace(trimmedLine) || trimmedLine.StartsWith(";") || trimmedLine.StartsWith("#"))
                        continue;
                    
                    // Check if this is a section header
                    if (trimmedLine.StartsWith("[") && trimmedLine.EndsWith("]"))
                    {
                        // Strips only the brackets and keeps any spaces inside them, so "[
                        // ia_print_svc ]" gives the section name " ia_print_svc ".
                        currentSection = trimmedLine.Substring(1, trimmedLine.Length - 2);
                        // A repeated header starts a new, empty dictionary, so a repeated section
                        // keeps only the entries that follow its last header.
                        iniData[currentSection] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        continue;
                    }
                    
                    // If we get here, we should have a current section to add the key-value pair to
                    if (currentSection != null)
                    {
                        // Splits at the first '='. For example, "path=C:\a=b" gives the key "path"
                        // and the value "C:\a=b".
                        int equalsPos = trimmedLine.IndexOf('=');
                        // A position above zero needs a non-empty key, so lines with no '=' or
                        // starting with '=' are ignored.
                        if (equalsPos > 0)
                        {
                            string key = trimmedLine.Substring(0, equalsPos).Trim();
                            string value = trimmedLine.Substring(equalsPos + 1).Trim();
                            
                            // A later duplicate key in the same section overwrites the earlier
                            // value, and keys are compared without case.
                            iniData[currentSection][key] = value;
                        }
                    }
                }
                
                // Now process the parsed INI data
                foreach (var section in iniData)
                {
                    // Sections are processed in the order the dictionary enumerates them, which
                    // decides which values win when several sections map to one service.
                    string sectionName = section.Key;
                    var sectionData = section.Value;
                    
                    // Check if this is a service section - it should either:
                    // 1. Have "ServiceName" key, or
                    // 2. Be one of the sections that match the pattern we're looking for
                    bool isPotentialServiceSection = 
                        sectionName.Contains("Service") || 
                        sectionName.Contains("svc") || 
                        sectionData.ContainsKey("ServiceName");
                        
                    // A section passes if its name contains "Service" or "svc" (case-sensitive) or
                    // if it has a ServiceName or service_name key. The "name" key below is only
                    // read for sections that already passed this check.
                    if (!isPotentialServiceSection && !sectionData.ContainsKey("service_name"))
                        continue;
                    
                    // Extract the service name
                    string serviceName = null;
                    
                    // Key priority is ServiceName, then service_name, then name. Key lookups
                    // ignore case.
                    if (sectionData.ContainsKey("ServiceName"))
                        serviceName = sectionData["ServiceName"];
                    else if (sectionData.ContainsKey("service_name"))
                        serviceName = sectionData["service_name"];
                    else if (sectionData.ContainsKey("name"))
                        serviceName = sectionData["name"];
                        
                    // If the name keys are missing or empty, the name is derived from the section
                    // name instead.
                    if (string.IsNullOrEmpty(serviceName))
                    {
                        // Try to derive from section name if not explicitly defined
                        foreach (var defaultName in _defaultServiceNames)
                        {
                            // The Equals test ignores case but Contains is case-sensitive. The
                            // first default name in array order wins, so a section named
                            // "ia_print_svc_cfg" becomes "ia_print_svc".
                            if (sectionName.Equals(defaultName, StringComparison.OrdinalIgnoreCase) || 
                                sectionName.Contains(defaultName))
                            {
                                serviceName = defaultName;
                                break;
                            }
                        }
                        
                        // Comparing "IA" without case also covers every "ia_" name, so any section
                        // whose name starts with those two letters in any case is used as the
                        // service name.
                        if (string.IsNullOrEmpty(serviceName) && 
                            (sectionName.StartsWith("ia_", StringComparison.OrdinalIgnoreCase) || 
                             sectionName.StartsWith("IA", StringComparison.OrdinalIgnoreCase)))
                        {
                            // Probably a service anyway
                            serviceName = sectionName;
                        }
                    }
                    
                    // Sections that produced no name are skipped without any log entry.
                    if (!string.IsNullOrEmpty(serviceName))
                    {
                        // The service might already be in our dictionary from the default list
                        if (!services.ContainsKey(serviceName))
                        {
                            // The dictionary ignores case, so "IA_PRINT_SVC" reuses the seeded
                            // "ia_print_svc" entry instead of adding a new one.
                            services[serviceName] = new ServiceInfo { ServiceName = serviceName, ExistsInSystem = false, ExistsInSetupIni = false };
                        }
                        
                        var service = services[serviceName];
                        service.ExistsInSetupIni = true;
                        service.SetupIniPath = iniPath;
                        service.SetupIniSection = sectionName;
                        
                        // Add all the properties from the setup.ini
                        foreach (var kvp in sectionData)
                        {
                            // Keys not matched below go into AdditionalInfo, including the name
                            // keys themselves, and overwrite values stored there from earlier
                            // sections.
                            string key = kvp.Key;
                            string value = kvp.Value;
                            
                            // Standardize key names
                            if (key.Equals("DisplayName", StringComparison.OrdinalIgnoreCase) || 
                                key.Equals("display_name", StringComparison.OrdinalIgnoreCase))
                            {
                                // Kept only if Windows does not find the service, because
                                // GetWindowsServiceInfo replaces DisplayName for installed
                                // services.
                                service.DisplayName = value;
                            }
                            else if (key.Equals("Description", StringComparison.OrdinalIgnoreCase) || 
                                     key.Equals("description", StringComparison.OrdinalIgnoreCase))
                            {
                                service.Description = value;
                            }
                            else if (key.Equals("BinaryPath", StringComparison.OrdinalIgnoreCase) || 
                                    key.Equals("binary_path", StringComparison.OrdinalIgnoreCase) ||
                                    key.Equals("path", StringComparison.OrdinalIgnoreCase) ||
                                    key.Equals("ImagePath", StringComparison.OrdinalIgnoreCase))
                            {
                                // Four aliases feed one field, so the alias that is enumerated
                                // last in the section wins.
                                service.BinaryPath = value;
                            }
                            else if (key.Equals("Dependencies", StringComparison.OrdinalIgnoreCase) || 
                                     key.Equals("depends", StringComparison.OrdinalIgnoreCase))
                            {
                                // Handle dependencies that might be space, comma, or semicolon separated
                                if (!string.IsNullOrEmpty(value))
                                {
                                    // Splits on spaces, commas and semicolons and drops empty
                                    // pieces. For example, "a, b;c d" gives a, b, c and d, and
                                    // these are appended without removing duplicates.
                                    service.Dependencies.AddRange(
                                        value.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries));
                                }
                            }
                            else
                            {
                                // Store any other properties in the additional info dictionary
                                service.AdditionalInfo[key] = value;
                            }
                        }
                    }
                }
                
                // Logged only when the whole file was parsed and merged without an exception.
                logger.LogToFile($"Finished reading services from {iniPath}");
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error reading setup.ini at {iniPath}: {ex.Message}");
            }
        }

        /// <summary>
        /// Get service information from Windows
        /// </summary>
        private void GetWindowsServiceInfo(Dictionary<string, ServiceInfo> services)
        {
            // An exception here stops the loop midway. Entries not yet reached keep only their
            // setup.ini data and have a null CurrentStatus.
            try
            {
                // Loads all installed services and the registry snapshot once, then looks each
                // tracked service up in them.
                logger.LogToFile("Retrieving service information from Windows...");
                
                // Get all services from the Service Control Manager
                var allServices = ServiceController.GetServices();
                
                // Create a dictionary of service states from the registry for more detailed information
                var registryServices = GetServiceInfoFromRegistry();
                
                // Update service info based on data found on the system
                foreach (var kvp in services)
                {
                    // The loop changes only values inside each entry, not the dictionary itself,
                    // so enumerating the dictionary stays valid.
                    string serviceName = kvp.Key;
                    ServiceInfo service = kvp.Value;
                    
                    // Try to find the service in the system
                    var systemService = allServices.FirstOrDefault(s => 
                        s.ServiceName.Equals(serviceName, StringComparison.OrdinalIgnoreCase));
                    
                    // Matched by a linear search that ignores case, and each tracked name is
                    // looked up separately.
                    if (systemService != null)
                    {
                        service.ExistsInSystem = true;
                        // The Windows display name replaces any value read from setup.ini.
                        service.DisplayName = systemService.DisplayName;
                        service.CurrentStatus = systemService.Status.ToString();
                        service.StartType = GetServiceStartType(systemService);
                        service.StatusDescription = GetServiceStatusDescription(systemService);
                        service.InstallationStatus = "Installed";
                        
                        // Add the names of dependent services
                        try
                        {
                            // DependentServices lists the services that depend on this one, and
                            // they are appended after any dependencies taken from setup.ini.
                            string[] deps = systemService.DependentServices.Select(s => s.ServiceName).ToArray();
                            service.Dependencies.AddRange(deps);
                        }
                        catch
                        {
                            // Some services may not allow access to dependencies
                        }
                        
                        // Get registry info if available
                        if (registryServices.TryGetValue(serviceName, out var regInfo))
                        {
                            // Description and BinaryPath keep their setup.ini values when the
                            // registry lacks the value. Account is set to null when ObjectName is
                            // missing.
                            service.Description = regInfo.ContainsKey("Description") ? regInfo["Description"] : service.Description;
                            service.BinaryPath = regInfo.ContainsKey("ImagePath") ? regInfo["ImagePath"] : service.BinaryPath;
                            service.Account = regInfo.ContainsKey("ObjectName") ? regInfo["ObjectName"] : null;
                        }
                    }
                    else
                    {
                        // Setting "Not Installed" keeps these entries out of the Running and
                        // Stopped counts in ExportServicesAnalysis.
                        service.ExistsInSystem = false;
                        service.CurrentStatus = "Not Installed";
                        service.InstallationStatus = "Not Installed";
                    }
                }
                
                // Also check for any Jalvino services not in our lists
                var jalvinoPattern = new[] { "ia_", "IA" };
                
                // Find any services that contain Jalvino-related names but weren't in our lists
                var additionalServices = allServices.Where(s => 
                    (jalvinoPattern.Any(p => s.ServiceName.StartsWith(p, StringComparison.OrdinalIgnoreCase)) ||
                     s.DisplayName.Contains(AppConfig.BRAND_NAME)) && 
                    !services.ContainsKey(s.ServiceName));
                
                // The query is deferred, so ContainsKey runs as each element is reached. Inserting
                // into the dictionary is safe because the source being enumerated is the
                // allServices array. A match needs a name starting with "ia_" or "IA" (any case)
                // or a display name containing AppConfig.BRAND_NAME (case-sensitive).
                foreach (var service in additionalServices)
                {
                    // These entries get no setup.ini data and no dependency list, and their
                    // installation status marks them as discovered rather than expected.
                    var newService = new ServiceInfo
                    {
                        ServiceName = service.ServiceName,
                        DisplayName = service.DisplayName,
                        ExistsInSystem = true,
                        ExistsInSetupIni = false,
                        CurrentStatus = service.Status.ToString(),
                        StartType = GetServiceStartType(service),
                        StatusDescription = GetServiceStatusDescription(service),
                        InstallationStatus = "Installed (Additional)"
                    };
                    
                    // Get registry info if available
                    if (registryServices.TryGetValue(service.ServiceName, out var regInfo))
                    {
                        // The inner registry dictionary is case-sensitive, so only the exact value
                        // names "Description", "ImagePath" and "ObjectName" match.
                        newService.Description = regInfo.ContainsKey("Description") ? regInfo["Description"] : null;
                        newService.BinaryPath = regInfo.ContainsKey("ImagePath") ? regInfo["ImagePath"] : null;
                        newService.Account = regInfo.ContainsKey("ObjectName") ? regInfo["ObjectName"] : null;
                    }
                    
                    // Added after the tracked-service loop has finished, so these entries never go
                    // through that loop.
                    services[service.ServiceName] = newService;
                    logger.LogToFile($"Found additional service: {service.ServiceName}");
                }
                
                logger.LogToFile("Finished retrieving service information");
            }
            catch (Exception ex)
            {
                // Failures from GetServices are caught here too, and in that case nothing is
                // marked as installed.
                logger.LogToFile($"Error retrieving Windows service information: {ex.Message}");
            }
        }
        
        /// <summary>
        /// Get service start type from the registry
        /// </summary>
        private string GetServiceStartType(ServiceController service)
        {
            // Reads the Start value from the service's registry key and maps it to a label. For
            // example, a Start value of 2 gives "Automatic".
            try
            {
                // Check registry for start type
                string registryPath = $@"SYSTEM\CurrentControlSet\Services\{service.ServiceName}";
                // OpenSubKey returns null for a missing key, which falls through to "Unknown".
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryPath))
                {
                    if (key != null)
                    {
                        object startValue = key.GetValue("Start");
                        if (startValue != null)
                        {
                            // Convert.ToInt32 accepts the boxed DWORD. An unconvertible value
                            // throws and is caught as "Unknown".
                            int startType = Convert.ToInt32(startValue);
                            switch (startType)
                            {
                                case 0: return "Boot";        // SERVICE_BOOT_START
                                case 1: return "System";      // SERVICE_SYSTEM_START
                                case 2: return "Automatic";   // SERVICE_AUTO_START
                                case 3: return "Manual";      // SERVICE_DEMAND_START
                                case 4: return "Disabled";    // SERVICE_DISABLED
                                default: return "Unknown";
                            }
                        }
                    }
                }
                // Reached when the key or the Start value is missing.
                return "Unknown";
            }
            catch
            {
                return "Unknown";
            }
        }
        
        /// <summary>
        /// Get detailed status description for service
        /// </summary>
        private string GetServiceStatusDescription(ServiceController service)
        {
            // Turns the status enum into readable text. Any value outside the seven listed states
            // gives "Unknown status".
            switch (service.Status)
            {
                case ServiceControllerStatus.Running:
                    return "Service is running normally";
                case ServiceControllerStatus.Stopped:
                    return "Service is stopped";
                case ServiceControllerStatus.Paused:
                    return "Service is paused";
                case ServiceControllerStatus.StartPending:
                    return "Service is starting";
                case ServiceControllerStatus.StopPending:
                    return "Service is stopping";
                case ServiceControllerStatus.PausePending:
                    return "Service is pausing";
                case ServiceControllerStatus.ContinuePending:
                    return "Service is resuming";
                default:
                    return "Unknown status";
            }
        }
        
        /// <summary>
        /// Get service information from registry
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> GetServiceInfoFromRegistry()
        {
            // The outer dictionary ignores case so that lookups by the Service Control Manager's
            // names match registry key names that differ only in case.
            var result = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            
            try
            {
                string basePath = @"SYSTEM\CurrentControlSet\Services";
                using (RegistryKey servicesKey = Registry.LocalMachine.OpenSubKey(basePath))
                {
                    if (servicesKey != null)
                    {
                        // Reads every subkey under Services, not only tracked ones, because the
                        // additional-service step needs registry data for services found later.
                        foreach (string subKeyName in servicesKey.GetSubKeyNames())
                        {
                            try
                            {
                                // A subkey that cannot be opened or read is skipped on its own, so
                                // one failure does not lose the rest.
                                using (RegistryKey serviceKey = servicesKey.OpenSubKey(subKeyName))
                                {
                                    if (serviceKey != null)
                                    {
                                        // Get basic service information
                                        var serviceInfo = new Dictionary<string, string>();
                                        
                                        foreach (string valueName in serviceKey.GetValueNames())
                                        {
                                            // Values are turned into strings with ToString, and
                                            // null values are left out of the dictionary.
                                            object value = serviceKey.GetValue(valueName);
                                            if (value != null)
                                            {
                                                serviceInfo[valueName] = value.ToString();
                                            }
                                        }
                                        
                                        // Indexer assignment, so each key name has at most one
                                        // entry.
                                        result[subKeyName] = serviceInfo;
                                    }
                                }
                            }
                            catch
                            {
                                // Skip problematic registry keys
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Returns whatever was collected before the error, possibly an empty dictionary,
                // rather than null.
                logger.LogToFile($"Error reading service information from registry: {ex.Message}");
            }
            
            return result;
        }
        
        /// <summary>
        /// Recursively write dependency chains
        /// </summary>
        private void WriteDependencyChains(StreamWriter writer, string serviceName, Dictionary<string, ServiceInfo> services, 
                                      Dictionary<string, List<string>> dependedOnBy, HashSet<string> visited, string indent)
        {
            // Prints every service that depends on serviceName, one per line, then recurses into
            // each one with two more spaces of indent. For example, if B depends on A and C
            // depends on B, it prints "B (status)" and then "  C (status)".
            if (visited.Contains(serviceName))
                return;
                
            visited.Add(serviceName);
            
            if (dependedOnBy.ContainsKey(serviceName) && dependedOnBy[serviceName].Count > 0)
            {
                foreach (string dependentService in dependedOnBy[serviceName])
                {
                    // "Unknown" is used when the dependent service is not in the services
                    // dictionary.
                    string statusText = "Unknown";
                    if (services.ContainsKey(dependentService))
                        statusText = services[dependentService].CurrentStatus;
                        
                    writer.WriteLine($"{indent}{dependentService} ({statusText})");
                    // Each branch gets a copy of visited, so a service can appear under several
                    // branches but never twice along one path, and cycles end.
                    WriteDependencyChains(writer, dependentService, services, dependedOnBy, 
                                          new HashSet<string>(visited), indent + "  ");
                }
            }
        }
    }
}
