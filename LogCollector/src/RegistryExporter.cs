/*
 * Copies selected registry trees under HKEY_LOCAL_MACHINE into a destination folder as indented
 * JSON, as .reg files and as a plain-text summary. ExportRegistry is the only public entry point.
 * For each configured path it reads the whole key tree into RegistryKeyInfo objects and writes one
 * JSON file and one .reg file. It then calls CreateCombinedExport, which reopens and rereads every
 * path to build a single combined .reg file, and that method in turn writes Registry_Analysis.txt.
 * Errors are caught and logged at each level, so one unreadable key or value does not stop the
 * rest.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Collections.Generic;
using Microsoft.Win32;

namespace LogCollector
{
    public class RegistryExporter
    {
        /// <summary>
        /// Relative subkey paths under HKEY_LOCAL_MACHINE. The per-key export, the combined file
        /// and the error messages all use this list, and it is fixed once the object is built.
        /// </summary>
        private readonly string[] _registryPaths;
        private LogActivity logger = new LogActivity();
        
        public RegistryExporter(IEnumerable<string> registryPaths = null)
        {
            // With a null argument, four built-in paths are used. A supplied sequence is copied
            // into a new array, so later changes to the caller's collection have no effect. An
            // empty sequence leaves no paths, but the combined .reg file (header only) and the
            // analysis file are still written.
            _registryPaths = registryPaths?.ToArray() ?? new[]
            {
                @"SOFTWARE\Calvalin",
                @"SOFTWARE\IA",
                @"SOFTWARE\IA_Reporting",
                @"SOFTWARE\" + AppConfig.BRAND_NAME
            };
        }
        
        /// <summary>
        /// Returns destinationDir once the loop and the combined export have run, even if some or
        /// all keys were missing or failed. Null comes back only when something outside the
        /// per-path handling throws, such as the directory creation.
        /// </summary>
        public string ExportRegistry(string destinationDir)
        {
            try
            {
                logger.LogToFile("Exporting registry keys...");
                
                // Create destination directory if it doesn't exist
                Directory.CreateDirectory(destinationDir);
                
                // Each path has its own try block, so an access-denied or similar error on one
                // path is logged and the next path is still processed.
                foreach (var registryPath in _registryPaths)
                {
                    try
                    {
                        logger.LogToFile($"Processing registry path: HKEY_LOCAL_MACHINE\\{registryPath}");
                        
                        // The key is opened read-only and disposed after export. A null result
                        // means the key does not exist, so no files are written for that path.
                        using (var key = Registry.LocalMachine.OpenSubKey(registryPath))
                        {
                            if (key == null)
                            {
                                logger.LogToFile($"Registry key not found: HKEY_LOCAL_MACHINE\\{registryPath}");
                                continue;
                            }
                            // Passes the relative path, not the full hive name. The file names and
                            // the KeyPath stored in the tree are built from it.
                            ExportRegistryKey(key, registryPath, destinationDir);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.LogToFile($"Error processing registry path {registryPath}: {ex.Message}");
                    }
                }
                
                // Create a combined .reg file
                CreateCombinedExport(destinationDir);
                
                // The combined export runs after the loop and reads the registry again, so it
                // reflects the registry state at that later moment rather than the trees already
                // built.
                return destinationDir;
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error exporting registry: {ex.Message}");
                return null;
            }
        }
        
        /// <summary>
        /// Writes two files per configured path, named after the path with backslashes and slashes
        /// replaced by underscores. For example, SOFTWARE\X gives SOFTWARE_X.json and
        /// SOFTWARE_X.reg. Existing files with those names are overwritten.
        /// </summary>
        private void ExportRegistryKey(RegistryKey key, string keyPath, string destinationDir)
        {
            try
            {
                // Create a safe filename from the registry path
                var safeFileName = keyPath.Replace('\\', '_').Replace('/', '_');
                
                // Export to JSON format (more detailed)
                var jsonPath = Path.Combine(destinationDir, $"{safeFileName}.json");
                // The tree is built once and shared by both output formats, so the JSON and .reg
                // files describe the same snapshot.
                var keyInfo = BuildRegistryKeyInfo(key, keyPath);
                // System.Text.Json writes the value kind as its numeric enum value by default and
                // serialises Data by its runtime type; byte arrays, for instance, become Base64
                // strings.
                var jsonContent = JsonSerializer.Serialize(keyInfo, new JsonSerializerOptions { WriteIndented = true });
                File.WriteAllText(jsonPath, jsonContent);
                logger.LogToFile($"Exported registry key to JSON: {jsonPath}");
                
                // Export to .reg format (compatible with Windows Registry Editor)
                var regPath = Path.Combine(destinationDir, $"{safeFileName}.reg");
                // Encoding.Unicode writes UTF-16 with a byte-order mark, which is the encoding
                // expected by files that carry the version 5.00 header below.
                using (var writer = new StreamWriter(regPath, false, Encoding.Unicode))
                {
                    writer.WriteLine("Windows Registry Editor Version 5.00");
                    writer.WriteLine();
                    // The blank line after the header separates it from the first key block; the
                    // writer then recurses through all subkeys.
                    WriteRegistryKeyInfoToRegFormat(writer, keyInfo);
                }
                logger.LogToFile($"Exported registry key to .reg format: {regPath}");
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error exporting registry key {keyPath}: {ex.Message}");
            }
        }
        
        /// <summary>
        /// Recursively reads every value and subkey beneath key. A value or subkey that throws is
        /// logged and left out, so a partial tree is still returned rather than an exception. The
        /// recursion has no depth limit of its own.
        /// </summary>
        private RegistryKeyInfo BuildRegistryKeyInfo(RegistryKey key, string keyPath)
        {
            var keyInfo = new RegistryKeyInfo
            {
                KeyPath = keyPath
            };
            
            try
            {
                // Get all values in this key
                foreach (var valueName in key.GetValueNames())
                {
                    try
                    {
                        // DoNotExpandEnvironmentNames keeps ExpandString data with its %VAR%
                        // references unexpanded. This lets the .reg output restore the original
                        // text, whereas the analysis file reads values without this option.
                        var value = key.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                        var valueKind = key.GetValueKind(valueName);
                        var valueAsString = ConvertRegistryValueToString(value, valueKind);
                        
                        // Values are keyed by value name. The unnamed default value has an
                        // empty-string key, which the .reg writer turns into @.
                        keyInfo.Values[valueName] = new RegistryValueInfo
                        {
                            Name = valueName,
                            Type = valueKind,
                            Data = value,
                            DataAsString = valueAsString
                        };
                    }
                    catch (Exception ex)
                    {
                        logger.LogToFile($"Error getting value {valueName} in key {keyPath}: {ex.Message}");
                    }
                }
                
                // Get all subkeys and process them recursively
                foreach (var subKeyName in key.GetSubKeyNames())
                {
                    try
                    {
                        // A subkey that cannot be opened returns null and is skipped without a log
                        // entry. An exception such as lack of permission is caught below and
                        // logged instead.
                        using (var subKey = key.OpenSubKey(subKeyName))
                        {
                            if (subKey != null)
                            {
                                // Child paths stay relative to the hive, for example SOFTWARE\A
                                // plus B gives SOFTWARE\A\B, so the .reg writer only has to prefix
                                // HKEY_LOCAL_MACHINE.
                                var subKeyPath = $"{keyPath}\\{subKeyName}";
                                var subKeyInfo = BuildRegistryKeyInfo(subKey, subKeyPath);
                                keyInfo.SubKeys.Add(subKeyInfo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.LogToFile($"Error processing subkey {subKeyName} in key {keyPath}: {ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error building registry key info for {keyPath}: {ex.Message}");
            }
            
            // The same object is returned even after an outer failure, with whatever values and
            // subkeys were gathered before it.
            return keyInfo;
        }
        
        /// <summary>
        /// Produces readable text for the JSON data_string field and the analysis file; this text
        /// is not meant to be read back into the registry.
        /// </summary>
        private string ConvertRegistryValueToString(object value, RegistryValueKind valueKind)
        {
            if (value == null) return "(null)";
            
            switch (valueKind)
            {
                case RegistryValueKind.String:
                case RegistryValueKind.ExpandString:
                    return value.ToString();
                    
                case RegistryValueKind.Binary:
                    if (value is byte[] bytes)
                    {
                        // Bytes are shown as space-separated hex; for example, { 0x01, 0xAB }
                        // becomes "01 AB".
                        return BitConverter.ToString(bytes).Replace("-", " ");
                    }
                    return value.ToString();
                    
                case RegistryValueKind.DWord:
                    // Casting to uint shows negative DWORDs as their unsigned bit pattern; for
                    // example, -1 becomes "0xFFFFFFFF (4294967295)".
                    return $"0x{unchecked((uint)Convert.ToInt32(value)):X8} ({unchecked((uint)Convert.ToInt32(value))})";
                    
                case RegistryValueKind.QWord:
                    // Same approach for 64-bit values, padded to 16 hex digits; for example, 1
                    // becomes "0x0000000000000001 (1)".
                    return $"0x{unchecked((ulong)Convert.ToInt64(value)):X16} ({unchecked((ulong)Convert.ToInt64(value))})";
                    
                case RegistryValueKind.MultiString:
                    if (value is string[] strings)
                    {
                        // Multi-string entries are joined with ", ", so an entry that itself
                        // contains a comma cannot be told apart from two entries.
                        return string.Join(", ", strings);
                    }
                    return value.ToString();
                    
                default:
                    return value.ToString();
            }
        }
        
        private void WriteRegistryKeyInfoToText(StreamWriter writer, RegistryKeyInfo keyInfo, int indentLevel)
        {
            var indent = new string(' ', indentLevel * 2);
            
            // Write key path
            writer.WriteLine($"{indent}[{keyInfo.KeyPath}]");
            
            // Write values
            foreach (var value in keyInfo.Values)
            {
                var valueName = string.IsNullOrEmpty(value.Key) ? "(Default)" : value.Key;
                writer.WriteLine($"{indent}  {valueName} = {value.Value.DataAsString} ({value.Value.Type})");
            }
            
            if (keyInfo.Values.Count > 0) writer.WriteLine();
            
            // Write subkeys recursively
            foreach (var subKey in keyInfo.SubKeys)
            {
                WriteRegistryKeyInfoToText(writer, subKey, indentLevel + 1);
            }
        }
        
        /// <summary>
        /// Writes one [HKEY_LOCAL_MACHINE\path] header per key, followed by its values, then
        /// recurses depth-first. Each subkey block therefore follows its parent block, and only the
        /// full path in each header shows nesting.
        /// </summary>
        private void WriteRegistryKeyInfoToRegFormat(StreamWriter writer, RegistryKeyInfo keyInfo)
        {
            // Write key path
            writer.WriteLine($"[HKEY_LOCAL_MACHINE\\{keyInfo.KeyPath}]");
            
            // Write values
            foreach (var value in keyInfo.Values)
            {
                // An empty value name is the key's default value, written as @. Other names are
                // quoted but their characters are not escaped.
                var valueName = string.IsNullOrEmpty(value.Key) ? "@" : $"\"{value.Key}\"";
                var valueData = FormatValueForRegFile(value.Value.Data, value.Value.Type);
                writer.WriteLine($"{valueName}={valueData}");
            }
            
            // A blank line follows only keys that have values; keys with no values are followed
            // directly by the next header.
            if (keyInfo.Values.Count > 0) writer.WriteLine();
            
            // Write subkeys recursively
            foreach (var subKey in keyInfo.SubKeys)
            {
                WriteRegistryKeyInfoToRegFormat(writer, subKey);
            }
        }
        
        /// <summary>
        /// Converts one value into the data part of a .reg name=data line. Kinds with no plain text
        /// form are written as comma-separated hex bytes with a type tag.
        /// </summary>
        private string FormatValueForRegFile(object value, RegistryValueKind valueKind)
        {
            // A null value is written as an empty quoted string, whatever its kind.
            if (value == null) return "\"\"";
            
            switch (valueKind)
            {
                case RegistryValueKind.String:
                case RegistryValueKind.ExpandString:
                    var strValue = value.ToString();
                    if (valueKind == RegistryValueKind.ExpandString)
                    {
                        // ExpandString is written as hex(2) UTF-16LE bytes with a terminating
                        // null, so %VAR% text survives unexpanded; for example, "A" becomes
                        // hex(2):41,00,00,00.
                        return "hex(2):" + string.Join(",", Encoding.Unicode.GetBytes(strValue + "\0").Select(b => b.ToString("X2")));
                    }
                    // Escape backslashes and quotes
                    strValue = strValue.Replace("\\", "\\\\").Replace("\"", "\\\"");
                    // Backslashes and quotes are escaped for the quoted form; for example, C:\a"b
                    // becomes "C:\\a\"b".
                    return $"\"{strValue}\"";
                    
                case RegistryValueKind.Binary:
                    if (value is byte[] bytes)
                    {
                        var hexString = new StringBuilder("hex:");
                        // A comma goes between bytes but not after the last; for example, { 0x01,
                        // 0xAB } becomes hex:01,AB, and an empty array gives just hex:.
                        for (int i = 0; i < bytes.Length; i++)
                        {
                            hexString.Append(bytes[i].ToString("X2"));
                            if (i < bytes.Length - 1) hexString.Append(",");
                        }
                        return hexString.ToString();
                    }
                    return "hex:";
                    
                case RegistryValueKind.DWord:
                    return $"dword:{unchecked((uint)Convert.ToInt32(value)):X8}";
                    
                case RegistryValueKind.QWord:
                    // BitConverter emits bytes in machine byte order, which is little-endian on
                    // Windows x86 and x64. On such a machine, 1 becomes
                    // hex(b):01,00,00,00,00,00,00,00.
                    return "hex(b):" + string.Join(",", BitConverter.GetBytes(Convert.ToInt64(value)).Select(b => b.ToString("X2")));
                    
                case RegistryValueKind.MultiString:
                    if (value is string[] strings)
                    {
                        var multiStringHex = new StringBuilder("hex(7):");
                        for (int i = 0; i < strings.Length; i++)
                        {
                            var str = strings[i];
                            var strBytes = Encoding.Unicode.GetBytes(str + "\0");
                            for (int j = 0; j < strBytes.Length; j++)
                            {
                                multiStringHex.Append(strBytes[j].ToString("X2"));
                                // A comma is added after every byte except the final byte of the
                                // final string, so the separate strings run together as one byte
                                // list.
                                if (i < strings.Length - 1 || j < strBytes.Length - 1) multiStringHex.Append(",");
                            }
                        }
                        // Adds the terminating null for the whole list. For ["a"], the output is
                        // 61,00,00,00 followed by ",00,00", giving hex(7):61,00,00,00,00,00. An
                        // empty array gives hex(7):00,00.
                        multiStringHex.Append(strings.Length > 0 ? ",00,00" : "00,00");
                        return multiStringHex.ToString();
                    }
                    return "hex(7):";
                    
                default:
                    // Other kinds, such as None, fall back to quoting the value's ToString text.
                    return $"\"{value}\"";
            }
        }
        
        /// <summary>
        /// Writes All_Registry_Keys.reg with every existing configured path, in list order, under a
        /// single version header. It then writes the analysis file, but only if the combined file
        /// was created without an outer exception.
        /// </summary>
        private void CreateCombinedExport(string destinationDir)
        {
            try
            {
                var combinedRegPath = Path.Combine(destinationDir, "All_Registry_Keys.reg");
                
                // false truncates any earlier combined file instead of appending to it.
                using (var writer = new StreamWriter(combinedRegPath, false, Encoding.Unicode))
                {
                    writer.WriteLine("Windows Registry Editor Version 5.00");
                    writer.WriteLine();
                    
                    // Export each registry path
                    foreach (var registryPath in _registryPaths)
                    {
                        try
                        {
                            // Missing keys are skipped silently here. ExportRegistry has already
                            // logged them on the earlier pass.
                            using (var key = Registry.LocalMachine.OpenSubKey(registryPath))
                            {
                                if (key == null)
                                {
                                    continue;
                                }
                                // The tree is rebuilt from the live registry rather than reusing
                                // the per-path trees, so errors on values and subkeys are logged a
                                // second time.
                                var keyInfo = BuildRegistryKeyInfo(key, registryPath);
                                WriteRegistryKeyInfoToRegFormat(writer, keyInfo);
                                // Adds an extra blank line between the trees of different
                                // configured paths.
                                writer.WriteLine();
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.LogToFile($"Error processing registry path {registryPath} for .reg file: {ex.Message}");
                        }
                    }
                }
                
                // The analysis file is written after the combined writer is disposed; it does not
                // depend on the combined file's content.
                logger.LogToFile($"Created combined .reg export: {combinedRegPath}");
                
                // Create an analysis file that shows the most important settings
                CreateRegistryAnalysisFile(destinationDir);
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error creating combined export: {ex.Message}");
            }
        }
        
        /// <summary>
        /// Writes a UTF-8 text report with a timestamp, the machine name, and selected keys with
        /// their direct values only, without subkeys. Version and configuration summaries follow
        /// from the two helper methods.
        /// </summary>
        private void CreateRegistryAnalysisFile(string destinationDir)
        {
            try
            {
                var analysisPath = Path.Combine(destinationDir, "Registry_Analysis.txt");
                
                // Unlike the .reg files, this uses StreamWriter's default UTF-8 encoding. Values
                // read here are read with GetValue's default options, so ExpandString data appears
                // with environment variables expanded.
                using (var writer = new StreamWriter(analysisPath))
                {
                    writer.WriteLine("=== Registry Analysis Report ===");
                    writer.WriteLine($"Generated: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
                    writer.WriteLine($"Computer Name: {Environment.MachineName}");
                    writer.WriteLine();
                    writer.WriteLine("=== Important Registry Settings ===");
                    writer.WriteLine();
                    
                    // Analyze key registry locations
                    var importantKeys = new Dictionary<string, string>
                    {
                        { @"SOFTWARE\IA\Information", "Installation information" },
                        { @"SOFTWARE\IA\Version", "Version information" },
                        { @"SOFTWARE\" + AppConfig.BRAND_NAME + "\\Installer", "Installer settings" },
                        { @"SOFTWARE\" + AppConfig.BRAND_NAME + "\\Core", "Core settings" },
                        { @"SOFTWARE\" + AppConfig.BRAND_NAME + "\\Configuration", "Configuration settings" }
                    };
                    
                    // Each entry writes either a Found line with its values or a Not found line.
                    // Because found is set before any value is read, an exception after opening
                    // still counts as found and leaves a partial list.
                    foreach (var importantKey in importantKeys)
                    {
                        writer.WriteLine($"Checking {importantKey.Value}...");
                        
                        bool found = false;
                        try
                        {
                            using (var key = Registry.LocalMachine.OpenSubKey(importantKey.Key))
                            {
                                if (key != null)
                                {
                                    found = true;
                                    writer.WriteLine($"Found: HKEY_LOCAL_MACHINE\\{importantKey.Key}");
                                    
                                    foreach (var valueName in key.GetValueNames())
                                    {
                                        var value = key.GetValue(valueName);
                                        var valueKind = key.GetValueKind(valueName);
                                        var valueStr = ConvertRegistryValueToString(value, valueKind);
                                        writer.WriteLine($"  {valueName} = {valueStr}");
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Ignore errors for missing keys
                        }
                        
                        // This branch covers both a missing key and an exception thrown while
                        // opening it, since the catch above swallows the error.
                        if (!found)
                        {
                            writer.WriteLine($"Not found: HKEY_LOCAL_MACHINE\\{importantKey.Key}");
                        }
                        writer.WriteLine();
                    }
                    
                    // Check for version information
                    writer.WriteLine("=== Version Information Summary ===");
                    writer.WriteLine();
                    
                    CollectAndWriteVersionInfo(writer);
                    
                    // Check for configuration settings
                    writer.WriteLine("=== Configuration Summary ===");
                    writer.WriteLine();
                    
                    CollectAndWriteConfigurationInfo(writer);
                }
                
                logger.LogToFile($"Created registry analysis file: {analysisPath}");
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error creating registry analysis file: {ex.Message}");
            }
        }
        
        /// <summary>
        /// Writes direct values for three version keys. Keys that are missing or unreadable are
        /// left out entirely, with no Not found line.
        /// </summary>
        private void CollectAndWriteVersionInfo(StreamWriter writer)
        {
            var versionKeys = new Dictionary<string, string>
            {
                { @"SOFTWARE\IA\Version", "IA Version" },
                { @"SOFTWARE\" + AppConfig.BRAND_NAME + "\\Version", "Jalvino Version" },
                { @"SOFTWARE\IA_Reporting\Version", "IA Reporting Version" }
            };
            
            foreach (var versionKey in versionKeys)
            {
                try
                {
                    using (var key = Registry.LocalMachine.OpenSubKey(versionKey.Key))
                    {
                        if (key != null)
                        {
                            writer.WriteLine($"{versionKey.Value}:");
                            foreach (var valueName in key.GetValueNames())
                            {
                                // Values are printed with ToString rather than
                                // ConvertRegistryValueToString, so arrays show only their type
                                // name and DWORDs appear in decimal.
                                var value = key.GetValue(valueName);
                                writer.WriteLine($"  {valueName} = {value}");
                            }
                            writer.WriteLine();
                        }
                    }
                }
                catch
                {
                    // Ignore errors
                }
            }
        }
        
        /// <summary>
        /// Writes two configuration keys' direct values plus one level of subkey values. Deeper
        /// subkeys are not visited, and any exception ends output for that key.
        /// </summary>
        private void CollectAndWriteConfigurationInfo(StreamWriter writer)
        {
            var configKeys = new Dictionary<string, string>
            {
                { @"SOFTWARE\" + AppConfig.BRAND_NAME + "\\Configuration", "Jalvino Configuration" },
                { @"SOFTWARE\IA\Configuration", "IA Configuration" }
            };
            
            foreach (var configKey in configKeys)
            {
                try
                {
                    using (var key = Registry.LocalMachine.OpenSubKey(configKey.Key))
                    {
                        if (key != null)
                        {
                            writer.WriteLine($"{configKey.Value}:");
                            foreach (var valueName in key.GetValueNames())
                            {
                                var value = key.GetValue(valueName);
                                writer.WriteLine($"  {valueName} = {value}");
                            }
                            
                            // Also check subkeys
                            foreach (var subKeyName in key.GetSubKeyNames())
                            {
                                // The subkey name is written before the subkey is opened, so a
                                // subkey that opens as null still appears as an empty [name] line.
                                writer.WriteLine($"  [{subKeyName}]");
                                // The nested subkey is disposed after its values are written,
                                // while the parent key stays open for the remaining names.
                                using (var subKey = key.OpenSubKey(subKeyName))
                                {
                                    if (subKey != null)
                                    {
                                        foreach (var valueName in subKey.GetValueNames())
                                        {
                                            var value = subKey.GetValue(valueName);
                                            writer.WriteLine($"    {valueName} = {value}");
                                        }
                                    }
                                }
                            }
                            writer.WriteLine();
                        }
                    }
                }
                catch
                {
                    // Ignore errors
                }
            }
        }
        
        /// <summary>
        /// Tree node serialised to JSON with snake_case names. Values and SubKeys start as empty
        /// collections, so writers can iterate them without null checks.
        /// </summary>
        private class RegistryKeyInfo
        {
            [System.Text.Json.Serialization.JsonPropertyName("key_path")]
            public string KeyPath { get; set; }
            
            /// <summary>
            /// Keyed by value name, with "" for the default value. The RegistryValueInfo.Name
            /// inside each entry repeats the key.
            /// </summary>
            [System.Text.Json.Serialization.JsonPropertyName("values")]
            public Dictionary<string, RegistryValueInfo> Values { get; set; } = new Dictionary<string, RegistryValueInfo>();
            
            [System.Text.Json.Serialization.JsonPropertyName("subkeys")]
            public List<RegistryKeyInfo> SubKeys { get; set; } = new List<RegistryKeyInfo>();
        }
        
        /// <summary>
        /// Holds both the raw Data, which the .reg writer formats, and a display string built by
        /// ConvertRegistryValueToString.
        /// </summary>
        private class RegistryValueInfo
        {
            [System.Text.Json.Serialization.JsonPropertyName("name")]
            public string Name { get; set; }
            
            [System.Text.Json.Serialization.JsonPropertyName("type")]
            public RegistryValueKind Type { get; set; }
            
            /// <summary>
            /// Typed as object, so it holds whatever GetValue returned: a string, byte[], int, long
            /// or string[].
            /// </summary>
            [System.Text.Json.Serialization.JsonPropertyName("data")]
            public object Data { get; set; }
            
            [System.Text.Json.Serialization.JsonPropertyName("data_string")]
            public string DataAsString { get; set; }
        }
    }
}
