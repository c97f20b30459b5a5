using System.Collections.Generic;

namespace LogCollector
{
  /// <summary>
  /// Most members are expression-bodied, so each read builds a fresh array or dictionary; changing
  /// a returned collection never affects later reads.
  /// </summary>
  public static class AppConfig
  {
    // Log exports - number of days to export from event logs
    public static int EventLogDays => 15;

    // Dictionary of MongoDB collections to export with their record limits
    // Use null for unlimited records
    public static Dictionary<string, int?> MongoDbCollections => new Dictionary<string, int?>
    {
      { "Archive-logs", 10000 },
      { "Archive-AuditLogs", null },
      { "Archive-platform_logs", null },
      { "Archive-openai_token_usage", null }
    };

    // Brand name used in install paths and registry keys
    public static string BRAND_NAME = "Jalvino";

    // Database Configuration
    public static class Database
    {
      public static string DbName => "analyse_db";
      public static string Username => "admin";
      public static string Password => "<DB_PASSWORD>";
      /// <summary>
      /// Kept as a string, so callers pass it straight into command-line arguments without
      /// formatting.
      /// </summary>
      public static string Port => "32727";
    }

    // File paths to look for mongoexport tool
    public static class Paths
    {
      /// <summary>
      /// Paths that embed BRAND_NAME are built on every read, so they reflect the brand set in Main
      /// as long as they are read after startup. Order is the search order.
      /// </summary>
      public static string[] MongoDbExportPossiblePaths => new[]
      {
        $"C:\\Program Files\\{BRAND_NAME}\\dbsrv\\bin\\mongoexport.exe",
        @"C:\Program Files\MongoDB\Tools\bin\mongoexport.exe",
        @"C:\Program Files\MongoDB\Server\bin\mongoexport.exe",
        @"C:\Program Files (x86)\MongoDB\Tools\bin\mongoexport.exe",
        $"C:\\Program Files (x86)\\{BRAND_NAME}\\dbsrv\\bin\\mongoexport.exe"
      };
    }

    // Event Log Configuration
    public static class Logging
    {
      // Standard Windows event logs to export
      public static string[] StandardEventLogs => new[]
      {
        "Application",
        "System",
        "Security",
        "Setup",
        "ForwardedEvents"
      };

      // Additional event logs for PowerShell, WMI, etc.
      public static string[] AdditionalEventLogs => new[]
      {
        "Microsoft-Windows-PowerShell/Operational",
        "Microsoft-Windows-TaskScheduler/Operational",
        "Microsoft-Windows-WMI-Activity/Operational",
        "Microsoft-Windows-Windows Firewall With Advanced Security/Firewall"
      };
    }

    // Environment Export Configuration
    public static class EnvironmentExport
    {
      // Export formats
      public static bool ExportJson => true;
      public static bool ExportIni => true;
      public static bool ExportText => true;
    }

    // Application Inventory Configuration
    public static class ApplicationInventory
    {
      public static bool ExportJson => true;
      public static bool ExportText => true;
      public static bool ExportCsv => true;
      /// <summary>
      /// When false, entries flagged SystemComponent are expected to be filtered by callers; this
      /// collector records the flag on every entry but does not drop any.
      /// </summary>
      public static bool IncludeSystemComponents => false;
    }

    // Redis Export Configuration
    public static class RedisExport
    {
      public static bool Enabled => true;
      public static string Host => "localhost";
      public static int Port => 36937;
      /// <summary>
      /// Null means no password is sent.
      /// </summary>
      public static string Password => null; // Set if Redis requires authentication
      public static int MaxKeysPerChunk => 1000; // Maximum keys to export per chunk
      /// <summary>
      /// Null means the tool searches for redis-cli itself.
      /// </summary>
      public static string RedisCliPath => System.Configuration.ConfigurationManager.AppSettings["RedisCliPath"]; // Path to redis-cli.exe or null for auto-detection
      public static bool UseAlternativeMethods => true; // Try alternative methods if redis-cli fails
    }

    // Port Analysis Configuration
    public static class PortAnalysis
    {
      public static bool Enabled => true;
      /// <summary>
      /// Duplicates are not removed here; each listed port is checked as given.
      /// </summary>
      public static int[] PortsOfInterest => new[] {
        // Previously collected ports
        9197, 4369, 5672, 3002, 60005, 64289, 60028, 60010, 60030, 60013, 60069, 60023, 60008, 59998, 8091, 27017, 15672,
        // Additional ports specified to be collected
        1883, 60031, 60018, 60007, 60606
      };
      /// <summary>
      /// These flags are read only by their collectors; changing one here alters output without
      /// other edits.
      /// </summary>
      public static bool IncludeAllProcesses => true;
      public static bool GenerateDetailedReport => true;
    }

    // Service Analysis Configuration
    public static class ServiceAnalysis
    {
      public static bool Enabled => true;

      // Services to collect detailed information about
      public static string[] ServiceNames => new[] {
        // Core IA services
        "isvcmgr",
        "IA_Webserver",

        // Additional IA services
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

      // Services to check setup.ini to determine installed vs not installed
      public static string[] CoreServices => new[] {
        "isvcmgr",
        "IA_Webserver"
      };

      /// <summary>
      /// Built per read, so these follow the brand set at startup.
      /// </summary>
      public static string[] SetupIniPaths => new[] {
        @"C:\ProgramData\iasetup\setup.ini",
        $"C:\\Program Files\\{BRAND_NAME}\\Core\\lcm\\setup.ini",
        $"C:\\Program Files (x86)\\{BRAND_NAME}\\Core\\lcm\\setup.ini"
      };

      public static bool GenerateDependencyAnalysis => true;
    }

    // Registry Export Configuration
    public static class RegistryExport
    {
      public static bool Enabled => true;

      // Registry paths to export
      public static string[] RegistryPaths => new[]
      {
        "SOFTWARE\\Calvalin",
        "SOFTWARE\\IA",
        "SOFTWARE\\IA_Reporting",
        $"SOFTWARE\\{BRAND_NAME}"
      };

      public static bool ExportJson => true;
      public static bool ExportText => true;
      public static bool ExportReg => true; // Raw .reg files
      public static bool CreateAnalysisReport => true;
    }

    // RabbitMQ Analysis Configuration
    public static class RabbitMqAnalysis
    {
      public static bool Enabled => true;
      public static string Host => "localhost";
      public static int Port => 36275;
      public static int ApiPort => 36276;
      public static string Username => "guest";
      public static string Password => "guest";
      public static bool UseSsl => false;
      /// <summary>
      /// Caps per-queue sampling so large queues do not stall collection.
      /// </summary>
      public static int MessageSampleLimit => 10; // Maximum messages to sample per queue
      public static int QueueLimit => 100; // Maximum queues to process
    }
  }
}
