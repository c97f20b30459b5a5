using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Win32;

namespace LogCollector
{
  /// <summary>
  /// Reads Uninstall registry entries for machine and current user and writes them to one JSON
  /// file.
  /// </summary>
  public class ApplicationInventory
  {
    private LogActivity logger = new LogActivity();

    // Registry paths to check
    private const string UninstallKey64Bit = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
    private const string UninstallKey32Bit = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
    private const string UserUninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";

    // Exports installed applications to the specified directory
    public string ExportApplicationInventory(string destinationDir)
    {
      // Any failure is logged and reported as a null return rather than an exception, so callers
      // must check for null.
      try
      {
        logger.LogToFile("Collecting information about installed applications...");

        // Create the inventory data structure
        var inventoryData = new InventoryData
        {
          Timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
          ComputerName = Environment.MachineName,
          OsVersion = Environment.OSVersion.ToString(),
          Applications = new List<ApplicationInfo>()
        };

        // Collect applications from machine-wide registry keys (LocalMachine)
        var machineApps = new List<ApplicationInfo>();
        // On a 32-bit process running on 64-bit Windows the first key is redirected to the
        // Wow6432Node view, so the same application can appear twice; no deduplication is done.
        CollectApplicationsFromRegistry(Registry.LocalMachine, UninstallKey64Bit, "Machine", machineApps);
        CollectApplicationsFromRegistry(Registry.LocalMachine, UninstallKey32Bit, "Machine", machineApps);
        // Counts are taken before sorting and merging, so they stay per-scope totals.
        inventoryData.MachineApplicationCount = machineApps.Count;
        inventoryData.Applications.AddRange(machineApps);
        logger.LogToFile($"Found {machineApps.Count} machine-wide installed applications");

        // Collect applications from per-user registry keys (CurrentUser)
        var userApps = new List<ApplicationInfo>();
        // Only the user running the tool is read; other users' per-user installs are absent.
        CollectApplicationsFromRegistry(Registry.CurrentUser, UserUninstallKey, "User", userApps);
        inventoryData.UserApplicationCount = userApps.Count;
        inventoryData.Applications.AddRange(userApps);
        logger.LogToFile($"Found {userApps.Count} per-user installed applications");

        // Sort applications by name
        inventoryData.Applications.Sort((a, b) => string.Compare(a.DisplayName, b.DisplayName, StringComparison.OrdinalIgnoreCase));

        // Export to JSON
        var jsonPath = Path.Combine(destinationDir, $"InstalledApplications.json");
        // Names in the file come from the JsonPropertyName attributes, not the C# property names.
        string json = JsonSerializer.Serialize(inventoryData, new JsonSerializerOptions { WriteIndented = true });
        File.WriteAllText(jsonPath, json);
        logger.LogToFile($"Application inventory exported to {jsonPath}");

        return jsonPath;
      }
      catch (Exception ex)
      {
        logger.LogToFile($"Error exporting application inventory: {ex.Message}");
        return null;
      }
    }

    /// <summary>
    /// Missing or unreadable keys add nothing and never throw; a bad subkey is logged and skipped
    /// so one entry cannot stop the rest.
    /// </summary>
    private void CollectApplicationsFromRegistry(RegistryKey rootKey, string keyPath, string scope, List<ApplicationInfo> applications)
    {
      try
      {
        using (var rootUninstallKey = rootKey.OpenSubKey(keyPath))
        {
          if (rootUninstallKey == null) return;

          // Get all subkeys (each representing an application)
          foreach (var subkeyName in rootUninstallKey.GetSubKeyNames())
          {
            try
            {
              using (var appKey = rootUninstallKey.OpenSubKey(subkeyName))
              {
                if (appKey == null) continue;

                // Check for required registry values
                var displayName = appKey.GetValue("DisplayName") as string;
                var systemComponent = appKey.GetValue("SystemComponent");
                // SystemComponent is normally a DWORD, so it is compared through its string form,
                // which matches both DWORD 1 and string "1".
                bool isSystemComponent = systemComponent != null && systemComponent.ToString() == "1";

                // Skip if no display name
                if (string.IsNullOrEmpty(displayName)) continue;

                // Subkey names are stored as product codes even when they are not GUIDs.
                var app = new ApplicationInfo
                {
                  DisplayName = displayName,
                  ProductCode = subkeyName,
                  Version = appKey.GetValue("DisplayVersion") as string,
                  Publisher = appKey.GetValue("Publisher") as string,
                  InstallDate = appKey.GetValue("InstallDate") as string,
                  InstallLocation = appKey.GetValue("InstallLocation") as string,
                  InstallSource = appKey.GetValue("InstallSource") as string,
                  IsSystemComponent = isSystemComponent,
                  Scope = scope
                };

                // Add size if available
                var estimatedSize = appKey.GetValue("EstimatedSize");
                // EstimatedSize is in kilobytes; values that don't parse as a long leave the field
                // null, e.g. a DWORD 2048 becomes 2048 KB.
                if (estimatedSize != null)
                {
                  if (long.TryParse(estimatedSize.ToString(), out long sizeInKB))
                  {
                    app.EstimatedSizeKB = sizeInKB;
                  }
                }

                // Add to list
                applications.Add(app);
              }
            }
            catch (Exception ex)
            {
              logger.LogToFile($"Error processing registry key {subkeyName}: {ex.Message}");
            }
          }
        }
      }
      catch (Exception ex)
      {
        logger.LogToFile($"Error accessing registry key {keyPath}: {ex.Message}");
      }
    }

    // Data model for application information
    private class ApplicationInfo
    {
      [JsonPropertyName("display_name")]
      public string DisplayName { get; set; }

      [JsonPropertyName("product_code")]
      public string ProductCode { get; set; }

      [JsonPropertyName("version")]
      public string Version { get; set; }

      [JsonPropertyName("publisher")]
      public string Publisher { get; set; }

      [JsonPropertyName("install_date")]
      public string InstallDate { get; set; }

      [JsonPropertyName("install_location")]
      public string InstallLocation { get; set; }

      [JsonPropertyName("install_source")]
      public string InstallSource { get; set; }

      [JsonPropertyName("estimated_size_kb")]
      public long? EstimatedSizeKB { get; set; }

      [JsonPropertyName("is_system_component")]
      public bool IsSystemComponent { get; set; }

      [JsonPropertyName("scope")]
      public string Scope { get; set; }
    }

    // Data model for inventory data
    private class InventoryData
    {
      /// <summary>
      /// Local time with no offset, formatted like "2024-01-05 14:03:22".
      /// </summary>
      [JsonPropertyName("timestamp")]
      public string Timestamp { get; set; }

      [JsonPropertyName("computer_name")]
      public string ComputerName { get; set; }

      [JsonPropertyName("os_version")]
      public string OsVersion { get; set; }

      [JsonPropertyName("applications")]
      public List<ApplicationInfo> Applications { get; set; }

      [JsonPropertyName("machine_application_count")]
      public int MachineApplicationCount { get; set; }

      [JsonPropertyName("user_application_count")]
      public int UserApplicationCount { get; set; }
    }
  }
}
