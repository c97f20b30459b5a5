using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace LogCollector.Utils
{
    /// <summary>
    /// Represents the status of a single dependency, including its path and existence.
    /// </summary>
    public class DependencyStatus
    {
        /// <summary>
        /// Holds the path exactly as configured; it is not resolved or normalized.
        /// </summary>
        public string Path { get; }
        public bool Exists { get; }
        public string Status => Exists ? "Found" : "Missing";
        public string FileName => System.IO.Path.GetFileName(Path);

        public DependencyStatus(string path, bool exists)
        {
            Path = path;
            Exists = exists;
        }
    }

    /// <summary>
    /// Utility class to check for the existence of critical dependencies required by the application.
    /// </summary>
    public class DependencyChecker
    {
        /// <summary>
        /// List of paths to dependencies to check.
        /// </summary>
        private readonly List<string> _dependencyPaths;
        private LogActivity logger = new LogActivity();
        /// <summary>
        /// Initializes a new instance of DependencyChecker with default dependency paths.
        /// </summary>
        public DependencyChecker()
        {
            // Fixed install locations under the 64-bit Program Files folder plus the product brand
            // folder. The Erlang runtime entries are tied to one erts folder name, so they report
            // Missing if a different runtime version is installed.
            _dependencyPaths = new List<string>
            {
                @"C:\Program Files\nodejs\node.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\dbsrv\bin\mongo.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\dbsrv\bin\mongod.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\dbsrv\bin\mongoimport.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\dbsrv\bin\mongodump.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\dbsrv\bin\mongoexport.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\dbsrv\bin\mongorestore.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\Erlang OTP\bin\erl.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\Erlang OTP\erts-14.2.1\bin\epmd.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\Erlang OTP\erts-14.2.1\bin\erl.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\Python37\python.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\Redis\redis-cli.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\Redis\redis-server.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\webserver\bin\httpd.exe",
            };
        }

        public void RunDependencyCheck(string reportPath)
        {
            logger.LogToFile("Running dependency check...");
            // Each check hits the file system again, so a file that appears or disappears during
            // the run can make the counts and lists disagree.
            PrintStatusToConsole();

            if (!CheckAllDependencies())
            {
                logger.LogToFile("\nMissing Dependencies:");
                foreach (var missing in GetMissingDependencies())
                {
                    logger.LogToFile($"- {missing}");
                }
                logger.LogToFile("\nSome required dependencies are missing. The application may not function correctly.");
            }
            else
            {
                logger.LogToFile("\nAll dependencies are present!");
            }

            // Errors from writing the report, such as a bad path or access denied, are not caught
            // here and reach the caller.
            SaveReportToFile(reportPath);
            logger.LogToFile("\nDependency check complete!");
        }
        /// <summary>
        /// Initializes a new instance of DependencyChecker with a custom list of dependency paths.
        /// </summary>
        /// <param name="dependencyPaths">List of dependency paths to check.</param>
        /// <exception cref="ArgumentNullException">Thrown if dependencyPaths is null.</exception>
        public DependencyChecker(List<string> dependencyPaths)
        {
            _dependencyPaths = dependencyPaths ?? throw new ArgumentNullException(nameof(dependencyPaths));
        }

        /// <summary>
        /// Checks if all dependencies exist.
        /// </summary>
        /// <returns>True if all dependencies exist, otherwise false.</returns>
        public bool CheckAllDependencies()
        {
            // Returns true for an empty list. File.Exists returns false for directories, null and
            // inaccessible paths rather than throwing.
            return _dependencyPaths.All(File.Exists);
        }

        /// <summary>
        /// Gets the status of all dependencies.
        /// </summary>
        /// <returns>List of DependencyStatus objects for each dependency.</returns>
        public List<DependencyStatus> GetDependencyStatus()
        {
            var statusList = new List<DependencyStatus>();
            foreach (var path in _dependencyPaths)
            {
                bool exists = File.Exists(path);
                statusList.Add(new DependencyStatus(path, exists));
            }
            return statusList;
        }

        /// <summary>
        /// Gets a list of missing dependencies.
        /// </summary>
        /// <returns>List of paths to missing dependencies.</returns>
        public List<string> GetMissingDependencies()
        {
            return _dependencyPaths.Where(path => !File.Exists(path)).ToList();
        }

        /// <summary>
        /// Generates a JSON report of the dependency check results.
        /// </summary>
        /// <returns>JSON string containing dependency check results.</returns>
        public string GenerateJsonReport()
        {
            var status = GetDependencyStatus();
            var report = new
            {
                Timestamp = DateTime.Now,
                TotalDependencies = status.Count,
                MissingCount = status.Count(s => !s.Exists),
                AllExist = CheckAllDependencies(),
                Dependencies = status
            };
            return JsonSerializer.Serialize(report, new JsonSerializerOptions { WriteIndented = true });
        }

        /// <summary>
        /// Saves the dependency check report to a JSON file.
        /// </summary>
        /// <param name="filePath">Path to save the report.</param>
        public void SaveReportToFile(string filePath)
        {
            string json = GenerateJsonReport();
            // Overwrites any existing file. The directory must already exist.
            File.WriteAllText(filePath, json);
            logger.LogToFile($"Dependency check report saved to {filePath}");
        }

        /// <summary>
        /// Writes dependency check results to the log.
        /// </summary>
        public void PrintStatusToConsole()
        {
            var status = GetDependencyStatus();
            logger.LogToFile("=== Dependency Check ===");
            logger.LogToFile($"Timestamp: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
            logger.LogToFile($"Total Dependencies: {status.Count}");
            logger.LogToFile($"Missing Dependencies: {status.Count(s => !s.Exists)}");
            logger.LogToFile($"All Dependencies Exist: {CheckAllDependencies()}");
            logger.LogToFile("Dependency Status:");
            foreach (var dep in status)
            {
                string symbol = dep.Exists ? "Found" : "Missing";
                logger.LogToFile($"[{symbol}] {dep.Path}");
            }
        }
    }
}
