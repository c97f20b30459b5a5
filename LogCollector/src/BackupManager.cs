/*
 * Gathers diagnostic material from the local machine into one timestamped zip archive. Both entry
 * points find source folders through PathFinder, create a unique scratch folder under C:\Temp, and
 * run thirteen export steps in a fixed order that write into named subfolders. They then copy the
 * collector's log file in, zip the scratch folder into the output folder and delete the scratch
 * folder in a finally block. ExecuteBackupWithProgressAsync runs each step on the thread pool,
 * reports percentage progress and checks for cancellation between steps. ExecuteBackup runs the
 * same steps inline on the caller's thread and lets the caller choose the output folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using LogCollector.Services;
using LogCollector.Utils;

namespace LogCollector
{
    public class BackupManager
    {
        /// <summary>
        /// The constructor creates each collaborator once, and every backup run on this instance
        /// reuses it, so any state a collaborator holds carries over between runs.
        /// </summary>
        private readonly PathFinder _pathFinder;
        private readonly FileOperations _fileOperations;
        private readonly EventLogExporter _eventLogExporter;
        private readonly DatabaseExporter _databaseExporter;
        private readonly EnvironmentExporter _environmentExporter;
        private readonly ApplicationInventory _applicationInventory;
        private readonly RedisExporter _redisExporter;
        private readonly PortAnalyzer _portAnalyzer;
        private readonly ServiceAnalyzer _serviceAnalyzer;
        private readonly RegistryExporter _registryExporter;
        private readonly Utils.DependencyChecker _dependencyChecker;
        /// <summary>
        /// This LogActivity instance is separate from the exporters' loggers; its LOG_FILE_PATH is
        /// the file both backup methods copy into the archive as Collector.log.
        /// </summary>
        private LogActivity logger = new LogActivity();
        
        public BackupManager()
        {
            _pathFinder = new PathFinder();
            _fileOperations = new FileOperations();
            _eventLogExporter = new EventLogExporter();
            _databaseExporter = new DatabaseExporter();
            _environmentExporter = new EnvironmentExporter();
            _applicationInventory = new ApplicationInventory();
            _redisExporter = new RedisExporter();
            // The ports of interest are read from AppConfig here, once, so later changes to that
            // setting do not reach this analyzer.
            _portAnalyzer = new PortAnalyzer(AppConfig.PortAnalysis.PortsOfInterest);
            _serviceAnalyzer = new ServiceAnalyzer();
            _registryExporter = new RegistryExporter(null);
            _dependencyChecker = new Utils.DependencyChecker();
        }

        /// <summary>
        /// Cancellation is checked only between steps, so a step that is already running completes.
        /// A request seen at a check throws OperationCanceledException out of this method after the
        /// finally block has removed the scratch folder, so no archive is written. The final
        /// RabbitMQ step does not take the token at all.
        /// </summary>
        public async Task ExecuteBackupWithProgressAsync(IProgress<int> progress, CancellationToken cancellationToken = default)
        {
            // This counter is shared with UpdateProgress through the closure and advanced on every
            // call, so the order of UpdateProgress calls fixes the reported percentages.
            int currentStep = 0; // Track the current step

            // Local function to update progress based on currentStep
            void UpdateProgress(string message)
            {
                // Each call adds 5 points because the divisor is 20: step 1 reports 5, step 13
                // reports 65 and the archive step reports 70, after which the explicit Report(100)
                // completes the bar. The float cast avoids integer division, which would report 0
                // until the twentieth call.
                progress?.Report((int)(((float)++currentStep / 20) * 100)); // Report progress as a percentage
                Console.WriteLine(message);
                logger.LogToFile(message);
            }

            // Both lists are gathered once, before the scratch folder exists, and handed unchanged
            // to steps 1 and 2; their counts are only logged.
            var rabbitMQPaths = _pathFinder.FindRabbitMQPaths();
            var additionalPaths = _pathFinder.FindAdditionalSystemPaths();
            var anyPathsFound = rabbitMQPaths.Count > 0 || additionalPaths.Count > 0;

            logger.LogToFile($"Found {rabbitMQPaths.Count} RabbitMQ installations and {additionalPaths.Count} additional folders to backup");

            // Progress step 0: Path scanning complete
            progress?.Report(5);

            // DEFINE OUTPUT PATHS - Save directly to Downloads like original code
            var downloadsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            // The timestamp has one-second resolution, so archive names stay distinct across runs.
            // Two runs within the same second resolve to the same name, which is handled by the
            // delete before zipping.
            var timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            var zipFileName = $"SystemBackup_{timestamp}.zip";

            var zipFilePath = Path.Combine(downloadsPath, zipFileName);

            logger.LogToFile($"Creating comprehensive backup...");
            Console.WriteLine($"Creating comprehensive backup...");
            logger.LogToFile($"Destination: {zipFilePath}");
            Console.WriteLine($"Destination: {zipFilePath}");

            // CREATE TEMPORARY DIRECTORY SHORT PATH Since path name too long can be problematic
            var tempPath = @"C:\Temp";
            // CreateDirectory does nothing if the folder already exists, so repeated runs share
            // C:\Temp, while the GUID suffix gives each run its own scratch folder so concurrent
            // or leftover runs do not mix files.
            Directory.CreateDirectory(tempPath);
            var tempDir = Path.Combine(tempPath, $"SB_{Guid.NewGuid().ToString()}");
            Directory.CreateDirectory(tempDir);

            // Every step from here on sits inside try, so the finally block removes the scratch
            // folder whether the steps succeed, throw or are cancelled.
            try
            {
                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 1. Messaging Server Details
                UpdateProgress($"Step (1/13): Exporting messaging server logs...");
                
                // The token given to Task.Run only stops the work from starting if cancellation
                // was already requested; once started, the copy runs to completion.
                await Task.Run(() => CopyRabbitMQPaths(rabbitMQPaths, tempDir), cancellationToken);

                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 2. Installation and other log files
                UpdateProgress($"Step (2/13): Exporting installation and other log files...");
                
                await Task.Run(() => CopyAdditionalPaths(additionalPaths, tempDir), cancellationToken);
                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 3. Dependency Check Status
                UpdateProgress($"Step (3/13): Exporting dependency status logs...");
                // Create dedicated directory for dependency check results
                var depdencyStatusDir = Path.Combine(tempDir, "DependencyStatus");
                Directory.CreateDirectory(depdencyStatusDir);

                var dependencyLogPath = Path.Combine(depdencyStatusDir, "dependency_status.json");
                // Unlike the other exporters, which are given a folder, the checker receives a
                // full file path inside its own DependencyStatus folder.
                await Task.Run(() => _dependencyChecker.RunDependencyCheck(dependencyLogPath), cancellationToken);
                
                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 4. Windows Event Viewer Logs
                UpdateProgress($"Step (4/13): Exporting eventviewer logs...");
               
                // Step 5 writes into this same folder, so it must be created here before either
                // event-log export runs; both exports receive the same AppConfig.EventLogDays
                // value.
                var eventLogsDir = Path.Combine(tempDir, "WindowsEventLogs");
                Directory.CreateDirectory(eventLogsDir);
                await Task.Run(() => _eventLogExporter.ExportWindowsEventLogs(eventLogsDir, AppConfig.EventLogDays), cancellationToken);
                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 5. Jalvino Logs Export
                UpdateProgress($"Step (5/13): Exporting isvcmgr logs...");
                await Task.Run(() => _eventLogExporter.ExportJalvinoLogs(eventLogsDir, AppConfig.EventLogDays), cancellationToken);

                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 6. MongoDB Collections
                UpdateProgress($"Step (6/13): Exporting db logs tables...");
                
                var mongoDbDir = Path.Combine(tempDir, "DBTables");
                Directory.CreateDirectory(mongoDbDir);
                await Task.Run(() => _databaseExporter.ExportMongoDbCollections(mongoDbDir), cancellationToken);

                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 7. Environment Variables
                UpdateProgress($"Step (7/13): Exporting variable information...");
                
                var envVarsDir = Path.Combine(tempDir, "EnvironmentVariables");
                Directory.CreateDirectory(envVarsDir);
                // The folder is created even when ExportJson is off, so the archive then holds an
                // empty EnvironmentVariables folder.
                if (AppConfig.EnvironmentExport.ExportJson)
                    await Task.Run(() => _environmentExporter.ExportEnvironmentVariables(envVarsDir), cancellationToken);

                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 8. Application Inventory
                UpdateProgress($"Step (8/13): Exporting application installation status...");
                
                var appsDir = Path.Combine(tempDir, "InstalledApplications");
                Directory.CreateDirectory(appsDir);
                // As in step 7, the folder appears in the archive even when ExportJson is off.
                if (AppConfig.ApplicationInventory.ExportJson)
                    await Task.Run(() => _applicationInventory.ExportApplicationInventory(appsDir), cancellationToken);

                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 9. Redis Data
                UpdateProgress($"Step (9/13): Exporting cached data details...");
              
                var redisDir = Path.Combine(tempDir, "RedisData");
                Directory.CreateDirectory(redisDir);
                // The export always targets localhost, and the third argument is passed as null.
                await Task.Run(() => _redisExporter.ExportRedisData(redisDir, "localhost", null), cancellationToken);

                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 10. Port Analysis
                UpdateProgress($"Step (10/13): Exporting ports analysis...");
                
                var portStatusDir = Path.Combine(tempDir, "PortsAnalysis");
                Directory.CreateDirectory(portStatusDir);
                await Task.Run(() =>_portAnalyzer.ExportPortAnalysis(portStatusDir), cancellationToken);

                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 11. Service Analysis
                UpdateProgress($"Step (11/13): Exporting services analysis...");
                
                var serviceStatusDir = Path.Combine(tempDir, "ServicessAnalysis");
                Directory.CreateDirectory(serviceStatusDir);
                await Task.Run(() => _serviceAnalyzer.ExportServicesAnalysis(serviceStatusDir), cancellationToken);

                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 12. Application Registry Information
                UpdateProgress($"Step (12/13): Exporting application registry information...");
                
                var regInfoDir = Path.Combine(tempDir, "RegistryInformation");
                Directory.CreateDirectory(regInfoDir);
                await Task.Run(() => _registryExporter.ExportRegistry(regInfoDir), cancellationToken);
                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // 13. RabbitMQ Analysis
                UpdateProgress($"Step (13/13): Exporting messaging queue data...");
                
                var rabbitmqDir = Path.Combine(tempDir, "RabbitMQAnalysis");
                Directory.CreateDirectory(rabbitmqDir);
                // This step is awaited directly rather than through Task.Run and without the
                // token, so once reached it cannot be skipped by cancellation.
                // ExportRabbitMQAnalysis catches its own errors, so a failure here leaves this
                // folder empty or partial without stopping the backup.
                await ExportRabbitMQAnalysis(rabbitmqDir);

                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // Copy log file to temp directory if it exists
                if (File.Exists(logger.LOG_FILE_PATH))
                {
                    // The log is copied before the archive step is logged, so the Collector.log
                    // inside the zip ends with step 13 and lacks the archive and cleanup messages.
                    // The overwrite flag keeps the copy from throwing if a file of that name
                    // already exists.
                    File.Copy(logger.LOG_FILE_PATH, Path.Combine(tempDir, "Collector.log"), true);
                }
                else
                {
                    Console.WriteLine("Collector log file not found ; " + logger.LOG_FILE_PATH);
                }
                // Check if cancellation is requested
                cancellationToken.ThrowIfCancellationRequested();
                // Create ZIP archive
                UpdateProgress("Creating zip archive...");
                // ZipFile.CreateFromDirectory throws if the destination file already exists, so a
                // same-named archive from a run in the same second is removed first.
                if (File.Exists(zipFilePath))
                {
                    File.Delete(zipFilePath);
                }
                // Passing includeBaseDirectory false puts the subfolders such as UserProfiles and
                // DBTables at the archive root instead of under the SB_ scratch folder name.
                await Task.Run(() => ZipFile.CreateFromDirectory(tempDir, zipFilePath, CompressionLevel.Optimal, false), cancellationToken);
               

                Console.WriteLine($"Zip file created at: {zipFilePath}");
                // This line is reached only after the archive exists, since any exception above
                // skips it; the per-step reports before it stop at 70.
                progress?.Report(100);
            }
            finally
            {
                // Clean up temporary directory
                try
                {
                    // The Exists check keeps cleanup quiet if the folder is already gone. A failed
                    // delete, such as a file still held open, is logged here instead of throwing
                    // from finally, where it would replace the exception that ended the steps.
                    if (Directory.Exists(tempDir))
                    {
                        Directory.Delete(tempDir, true);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Warning: Could not delete temporary directory: {ex.Message}");
                    logger.LogToFile($"Warning: Could not delete temporary directory: {ex.Message}");
                }
            }

            
            
            
        }
        /// <summary>
        /// Runs the same steps, folders and archive layout as ExecuteBackupWithProgressAsync, but
        /// without progress or cancellation, and step messages go only to the console, not the log
        /// file. A null outputPath falls back to the user's Downloads folder. A given path is not
        /// created here, so a missing folder makes the final zip step throw after all exports have
        /// run.
        /// </summary>
        public async Task ExecuteBackup(string outputPath = null)
        {
            var rabbitMQPaths = _pathFinder.FindRabbitMQPaths();
            var additionalPaths = _pathFinder.FindAdditionalSystemPaths();
            var anyPathsFound = rabbitMQPaths.Count > 0 || additionalPaths.Count > 0;

            logger.LogToFile($"Found {rabbitMQPaths.Count} RabbitMQ installations and {additionalPaths.Count} additional folders to backup");

            // DEFINE OUTPUT PATHS - Save to the chosen folder, else directly to Downloads like original code
            var downloadsPath = outputPath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            var timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            var zipFileName = $"SystemBackup_{timestamp}.zip";

            var zipFilePath = Path.Combine(downloadsPath, zipFileName);

            logger.LogToFile($"Creating comprehensive backup...");
            Console.WriteLine($"Creating comprehensive backup...");
            logger.LogToFile($"Destination: {zipFilePath}");
            Console.WriteLine($"Destination: {zipFilePath}");

            // CREATE TEMPORARY DIRECTORY SHORT PATH Since path name too long can be problematic
            var tempPath = @"C:\Temp";
            Directory.CreateDirectory(tempPath);
            var tempDir = Path.Combine(tempPath,$"SB_{Guid.NewGuid().ToString()}");
            Directory.CreateDirectory(tempDir);

            try
            {
                // EXPORT ALL DATA IN SEQUENCE


                // 1. Messaging Server Details
                Console.WriteLine($"Step (1/13): Exporting messaging server logs...");
                CopyRabbitMQPaths(rabbitMQPaths, tempDir);

                // 2. Installation and other log files
                Console.WriteLine($"Step (2/13): Exporting installation and other log files...");
                CopyAdditionalPaths(additionalPaths, tempDir);

                // 3. Dependency Check Status
                Console.WriteLine($"Step (3/13): Exporting dependency status logs...");
                // Create dedicated directory for dependency check results
                var depdencyStatusDir = Path.Combine(tempDir, "DependencyStatus");
                Directory.CreateDirectory(depdencyStatusDir);

                string dependencyLogPath = Path.Combine(depdencyStatusDir, "dependency_status.json");
                _dependencyChecker.RunDependencyCheck(dependencyLogPath);

                // 4. Windows Event Viewer Logs
                Console.WriteLine($"Step (4/13): Exporting eventviewer logs...");
                var eventLogsDir = Path.Combine(tempDir, "WindowsEventLogs");
                Directory.CreateDirectory(eventLogsDir);
                _eventLogExporter.ExportWindowsEventLogs(eventLogsDir, AppConfig.EventLogDays);

                // 5. Jalvino Logs Export
                Console.WriteLine($"Step (5/13): Exporting isvcmgr logs...");
                _eventLogExporter.ExportJalvinoLogs(eventLogsDir, AppConfig.EventLogDays);

                // 6. MongoDB Collections
                Console.WriteLine($"Step (6/13): Exporting db logs tables...");
                var mongoDbDir = Path.Combine(tempDir, "DBTables");
                Directory.CreateDirectory(mongoDbDir);
                _databaseExporter.ExportMongoDbCollections(mongoDbDir);

                // 7. Environment Variables
                Console.WriteLine($"Step (7/13): Exporting variable information...");
                var envVarsDir = Path.Combine(tempDir, "EnvironmentVariables");
                Directory.CreateDirectory(envVarsDir);
                if (AppConfig.EnvironmentExport.ExportJson)
                    _environmentExporter.ExportEnvironmentVariables(envVarsDir);

                // 8. Application Inventory
                Console.WriteLine($"Step (8/13): Exporting application installation status...");
                var appsDir = Path.Combine(tempDir, "InstalledApplications");
                Directory.CreateDirectory(appsDir);
                if (AppConfig.ApplicationInventory.ExportJson)
                    _applicationInventory.ExportApplicationInventory(appsDir);

                // 9. Redis Data
                Console.WriteLine($"Step (9/13): Exporting cached data details...");
                var redisDir = Path.Combine(tempDir, "RedisData");
                Directory.CreateDirectory(redisDir);
                _redisExporter.ExportRedisData(redisDir, "localhost", null);

                // 10. Port Analysis
                Console.WriteLine($"Step (10/13): Exporting ports analysis...");
                var portStatusDir = Path.Combine(tempDir, "PortsAnalysis");
                Directory.CreateDirectory(portStatusDir);
                _portAnalyzer.ExportPortAnalysis(portStatusDir);

                // 11. Service Analysis
                Console.WriteLine($"Step (11/13): Exporting services analysis...");
                var serviceStatusDir = Path.Combine(tempDir, "ServicessAnalysis");
                Directory.CreateDirectory(serviceStatusDir);
                _serviceAnalyzer.ExportServicesAnalysis(serviceStatusDir);

                // 12. Application Registry Information
                Console.WriteLine($"Step (12/13): Exporting application registry information...");
                var regInfoDir = Path.Combine(tempDir, "RegistryInformation");
                Directory.CreateDirectory(regInfoDir);
                _registryExporter.ExportRegistry(regInfoDir);

                // 13. RabbitMQ Analysis
                Console.WriteLine($"Step (13/13): Exporting messaging queue data...");
                var rabbitmqDir = Path.Combine(tempDir, "RabbitMQAnalysis");
                Directory.CreateDirectory(rabbitmqDir);
                // This is the method's only await, so every step before it runs synchronously
                // inside the call to ExecuteBackup before a Task is handed back to the caller.
                await ExportRabbitMQAnalysis(rabbitmqDir);

                // Copy log file to temp directory if it exists
                if (File.Exists(logger.LOG_FILE_PATH))
                {
                    File.Copy(logger.LOG_FILE_PATH, Path.Combine(tempDir, "Collector.log"), true);
                }
                else
                {
                    Console.WriteLine("Collector log file not found ; " + logger.LOG_FILE_PATH);
                }
                
                // Create ZIP archive (directly in Downloads)
                if (File.Exists(zipFilePath))
                {
                    File.Delete(zipFilePath);
                }

                // Use the ZipFile.CreateFromDirectory method
                ZipFile.CreateFromDirectory(tempDir, zipFilePath, CompressionLevel.Optimal, false);

                Console.WriteLine($"Zip file created at: {zipFilePath}");
            }
            finally
            {
                // Clean up temporary directory
                try
                {
                    // Unlike the progress variant there is no Exists check, so a missing folder
                    // ends in the catch; the warning goes only to the console.
                    Directory.Delete(tempDir, true);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Warning: Could not delete temporary directory: {ex.Message}");
                }
            }

            
       
        }

        /// <summary>
        /// Builds a RabbitMqAnalyzer against the local broker, with ports and limits from
        /// AppConfig, and awaits its export into outputDir. Every exception is caught and logged
        /// with its stack trace, so an unreachable broker never fails the surrounding backup.
        /// </summary>
        private async Task ExportRabbitMQAnalysis(string outputDir)
        {
            try
            {
                logger.LogToFile("RabbitMQ Log Collector");

                // Create analyzer with your configuration
                var analyzer = new RabbitMqAnalyzer(
                    host: "localhost",
                    port: AppConfig.RabbitMqAnalysis.Port,
                    apiPort: AppConfig.RabbitMqAnalysis.ApiPort,
                    username: "guest",
                    password: "guest",
                    useSsl: false,  // Use HTTP API (recommended)
                    messageLimit: AppConfig.RabbitMqAnalysis.MessageSampleLimit,
                    queueLimit: AppConfig.RabbitMqAnalysis.QueueLimit
                );

                // Export analysis to JSON
                var resultPath = await analyzer.ExportRabbitMqAnalysisAsync(outputDir);

                logger.LogToFile($"Analysis completed. Results saved to: {resultPath}");
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error: {ex.Message}");
                logger.LogToFile(ex.StackTrace);
            }
        }

        private void CopyRabbitMQPaths(List<string> rabbitMQPaths, string tempDir)
        {
            foreach (var rabbitMQPath in rabbitMQPaths)
            {
                // Extract user name from path
                var userName = new System.IO.DirectoryInfo(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(rabbitMQPath)))).Name;
                
                // Grouping by profile name keeps installs from different users apart.
                var destDir = Path.Combine(tempDir, "UserProfiles", userName);
                Directory.CreateDirectory(destDir);
                // Two paths that resolve to the same profile name are copied into the same
                // UserProfiles\<name>\RabbitMQ destination.
                _fileOperations.CopyDirectory(rabbitMQPath, Path.Combine(destDir, "RabbitMQ"));
            }
        }
        
        /// <summary>
        /// Routes each path to an archive location by exact, case-sensitive string comparison with
        /// the known log folders from PathFinder. A path that differs from them only in letter case
        /// or a trailing separator falls through to SystemFolders.
        /// </summary>
        private void CopyAdditionalPaths(List<string> additionalPaths, string tempDir)
        {
            // These paths are resolved once before the loop, so every comparison below uses the
            // same values.
            var ia_logs_path = _pathFinder.GetIaLogsPath();
            var jalvino_webserver_logs_path = _pathFinder.GetJalvinoWebLogsPath();
            var jalvino_webserver_logs_path_x86 = _pathFinder.GetJalvinoWebLogsPathX86();
            var jalvino_logs_path = _pathFinder.GetJalvinoLogsPath();
            var jalvino_logs_path_x86 = _pathFinder.GetJalvinoLogsPathX86();
            foreach (var additionalPath in additionalPaths)
            {
               
                // Only the last path segment is kept, so C:\X\Logs becomes SystemFolders\Logs or
                // ProgramData\Logs, and two source folders with the same final name share a
                // destination. A path ending in a separator gives an empty name, and its contents
                // land directly in the parent destination folder.
                var folderName = Path.GetFileName(additionalPath);
                logger.LogToFile("Copying " + additionalPath);
                if ( additionalPath == ia_logs_path)
                {
                    var destDir = Path.Combine(tempDir, "ProgramData");
                    Directory.CreateDirectory(destDir);
                    _fileOperations.CopyDirectory(additionalPath, Path.Combine(destDir, folderName));
                }else if (additionalPath == jalvino_webserver_logs_path || additionalPath == jalvino_webserver_logs_path_x86)
                {
                    string newPath = Path.Combine(tempDir, "ProgramFiles", AppConfig.BRAND_NAME, "webserver");
                    Directory.CreateDirectory(newPath);
                    _fileOperations.CopyDirectory(additionalPath, Path.Combine(newPath, "logs"));
                }
                else if ( additionalPath == jalvino_logs_path || additionalPath == jalvino_logs_path_x86)
                {
                    // Main log folders go to ProgramFiles\<BRAND_NAME>\logs, one level above the
                    // webserver branch, while anything unrecognised goes under SystemFolders.
                    string newPath = Path.Combine(tempDir, "ProgramFiles", AppConfig.BRAND_NAME );
                    Directory.CreateDirectory(newPath);
                    _fileOperations.CopyDirectory(additionalPath, Path.Combine(newPath, "logs"));
                }else
                {

                    // Create directory for this folder
                    var destDir = Path.Combine(tempDir, "SystemFolders");
                    Directory.CreateDirectory(destDir);
                    _fileOperations.CopyDirectory(additionalPath, Path.Combine(destDir, folderName));
                }
               
            }
        }

      

    }
}
