/*
 * Writes the machine-level and user-level environment variables, with the computer name, OS
 * version and a local timestamp, to EnvironmentVariables.json in the given folder.
 * ExportEnvironmentVariables fills the private EnvironmentVariables model and serializes it with
 * System.Text.Json, whose JsonPropertyName attributes give the file its snake_case keys. It
 * returns the path written, or null after logging any error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LogCollector
{
    public class EnvironmentExporter
    {
        private LogActivity logger = new LogActivity();
        
        /// <summary>
        /// Only the Machine and User scopes are read, so variables set just for the current process
        /// are not included.
        /// </summary>
        public string ExportEnvironmentVariables(string destinationDir)
        {
            try
            {
                logger.LogToFile("Exporting environment variables...");
                
                // The timestamp is local time in yyyy-MM-dd HH:mm:ss with no time-zone offset, so
                // readers must know the machine's zone.
                var envVars = new EnvironmentVariables
                {
                    Timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ComputerName = Environment.MachineName,
                    OsVersion = Environment.OSVersion.ToString(),
                    SystemVariables = new Dictionary<string, string>(),
                    UserVariables = new Dictionary<string, string>()
                };
                
                // Get system environment variables
                logger.LogToFile("Collecting system environment variables...");
                var systemEnvVars = Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Machine);
                foreach (System.Collections.DictionaryEntry entry in systemEnvVars)
                {
                    // Null keys are skipped and null values stored as empty strings, and assigning
                    // through the indexer means a repeated key keeps its last value instead of
                    // throwing.
                    string key = entry.Key?.ToString() ?? string.Empty;
                    string value = entry.Value?.ToString() ?? string.Empty;
                    
                    if (!string.IsNullOrEmpty(key))
                    {
                        envVars.SystemVariables[key] = value;
                    }
                }
                
                logger.LogToFile($"Found {envVars.SystemVariables.Count} system environment variables");
                
                // Get user environment variables
                logger.LogToFile("Collecting user environment variables...");
                var userEnvVars = Environment.GetEnvironmentVariables(EnvironmentVariableTarget.User);
                foreach (System.Collections.DictionaryEntry entry in userEnvVars)
                {
                    string key = entry.Key?.ToString() ?? string.Empty;
                    string value = entry.Value?.ToString() ?? string.Empty;
                    
                    if (!string.IsNullOrEmpty(key))
                    {
                        envVars.UserVariables[key] = value;
                    }
                }
                
                logger.LogToFile($"Found {envVars.UserVariables.Count} user environment variables");
                
                // Save to JSON file
                string outputFile = Path.Combine(destinationDir, "EnvironmentVariables.json");
                
                // Serialize to JSON with pretty formatting
                var jsonOptions = new JsonSerializerOptions
                {
                    WriteIndented = true
                };
                
                string jsonContent = JsonSerializer.Serialize(envVars, jsonOptions);
                // WriteAllText creates or overwrites the file and throws if destinationDir is
                // missing, which the catch turns into a null result.
                File.WriteAllText(outputFile, jsonContent);
                
                logger.LogToFile($"Environment variables exported to {outputFile}");
                return outputFile;
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error exporting environment variables: {ex.Message}");
                // BackupManager ignores the return value, so a null here shows up only in the log.
                return null;
            }
        }
        
        /// <summary>
        /// This type exists only to shape the JSON, and its two dictionaries serialize as objects
        /// keyed by variable name.
        /// </summary>
        private class EnvironmentVariables
        {
            [JsonPropertyName("timestamp")]
            public string Timestamp { get; set; }
            
            [JsonPropertyName("computer_name")]
            public string ComputerName { get; set; }
            
            [JsonPropertyName("os_version")]
            public string OsVersion { get; set; }
            
            [JsonPropertyName("system_variables")]
            public Dictionary<string, string> SystemVariables { get; set; }
            
            [JsonPropertyName("user_variables")]
            public Dictionary<string, string> UserVariables { get; set; }
        }
    }
}
