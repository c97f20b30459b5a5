/*
 * Collects a Redis server's contents and status into a destination folder by running the redis-cli
 * executable as a child process, once per command. ExportRedisData drives the whole run: it
 * locates redis-cli, checks that the server answers PING and lists keys with KEYS *. It then
 * writes each key's type and value into numbered chunk files, saves INFO output, copies a server
 * log and ends with a summary file. Each helper that runs redis-cli builds the same -h/-p/-a
 * argument prefix, quotes keys and passwords through QuoteArgument, and masks the password with
 * MaskPassword whenever a command line is logged or written out. Helpers log and absorb their own
 * failures and signal them through null, empty or placeholder results, so the top-level method
 * decides which summary to write.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace LogCollector
{
    /// <summary>
    /// Handles exporting Redis data directly from the server using redis-cli in chunks
    /// </summary>
    public class RedisExporter
    {
        /// <summary>
        /// Shared by every method here; all progress and error messages go through its LogToFile.
        /// </summary>
        private LogActivity logger = new LogActivity();
        /// <summary>
        /// Configured redis-cli path, or, when the configuration value is null, the path under the
        /// branded install folder; FindRedisCliExecutable checks this one first.
        /// </summary>
        private string RedisCliPath = AppConfig.RedisExport.RedisCliPath ?? $@"C:\Program Files\{AppConfig.BRAND_NAME}\Redis\redis-cli.exe";
        /// <summary>
        /// Fixed location of the server log copied at the end of a successful export; it is not
        /// taken from configuration, and a missing file is only logged.
        /// </summary>
        private string RedisServerPath = $@"C:\Program Files\{AppConfig.BRAND_NAME}\Redis\server_log.txt";
        /// <summary>
        /// Port read once from configuration when the exporter is created; every redis-cli call and
        /// every summary uses it, while the host is passed in per call.
        /// </summary>
        private int redisPort = AppConfig.RedisExport.Port;
        /// <summary>
        /// Chunk size for ExportRedisKeysByChunks: each chunk file holds at most this many keys, so
        /// 2500 keys give files 001 and 002 with 1000 keys each and 003 with 500.
        /// </summary>
        private const int MaxKeysPerFile = 1000; // Number of keys to export per file to avoid memory issues

        /// <summary>
        /// Exports Redis data directly from server using redis-cli with chunking for large datasets
        /// </summary>
        /// <param name="destinationDir">Where to save the exported data</param>
        /// <param name="redisHost">Redis server hostname or IP</param>
        /// <param name="redisPassword">Redis password (if required)</param>
        public void ExportRedisData(
            string destinationDir,
            string redisHost = "localhost",
            string redisPassword = null)
        {
            // Any exception that a helper does not absorb ends the run in the catch below, which
            // records it in redis_export_error.txt instead of rethrowing.
            try
            {
                logger.LogToFile("========================================");
                logger.LogToFile("Starting Redis data export...");
                logger.LogToFile($"Redis server: {redisHost}:{redisPort}");
                logger.LogToFile("========================================");

                // Create destination directory
                Directory.CreateDirectory(destinationDir);
                
                // Create diagnostic log
                string diagFile = Path.Combine(destinationDir, "redis_export_diagnostics.log");
                // The diagnostic writer stays open for the whole run and is flushed and closed
                // when the using block ends, including on each early return.
                using (StreamWriter diagWriter = new StreamWriter(diagFile))
                {
                    diagWriter.WriteLine($"Redis Export Diagnostic Log - {DateTime.Now}");
                    diagWriter.WriteLine($"Host: {redisHost}");
                    diagWriter.WriteLine($"Port: {redisPort}");
                    // Only records whether a password was given; the password itself never goes
                    // into this file.
                    diagWriter.WriteLine($"Authentication: {(string.IsNullOrEmpty(redisPassword) ? "No" : "Yes")}");
                    diagWriter.WriteLine($"System Info: {Environment.OSVersion} ({(Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit")})");
                    diagWriter.WriteLine("----------------------------------------");
                    
                    // Find redis-cli executable
                    diagWriter.WriteLine("Searching for redis-cli executable...");
                    // When redis-cli is not at a known path, this call walks the Program Files
                    // folders, so it can take noticeably longer.
                    string redisCliPath = FindRedisCliExecutable();
                    // Null means no candidate path existed; the run stops here, before any
                    // connection attempt, leaving the diagnostic log and a summary that explains
                    // the failure.
                    if (redisCliPath == null)
                    {
                        string message = "redis-cli executable not found. Skipping Redis export.";
                        logger.LogToFile(message);
                        diagWriter.WriteLine(message);
                        
                        // Create an empty file to indicate the issue
                        string redisEmptyFile = Path.Combine(destinationDir, "redis_export_summary.txt");
                        File.WriteAllText(redisEmptyFile, 
                            "Redis export failed: redis-cli executable not found.\r\n\r\n" +
                            "Please ensure Redis is installed on this system or provide the path to redis-cli.exe in the application configuration.");
                        return;
                    }
                    
                    logger.LogToFile($"Using redis-cli at: {redisCliPath}");
                    diagWriter.WriteLine($"Found redis-cli at: {redisCliPath}");
                    
                    // Get all keys with direct redis-cli KEYS command
                    diagWriter.WriteLine("Attempting to retrieve all Redis keys...");
                    // Runs redis-cli twice, once for PING and once for KEYS, each as a separate
                    // process.
                    List<string> allKeys = GetAllRedisKeys(redisCliPath, redisHost, redisPort, redisPassword);
                    // Null comes only from GetAllRedisKeys when the PING check fails or an
                    // exception escapes; a failed KEYS call yields an empty list instead and lands
                    // in the next branch.
                    if (allKeys == null)
                    {
                        string message = "Failed to connect to Redis server or retrieve keys.";
                        logger.LogToFile(message);
                        diagWriter.WriteLine(message);
                        
                        // Create an empty file to indicate the issue
                        string redisEmptyFile = Path.Combine(destinationDir, "redis_export_summary.txt");
                        // The summary is written before the ping diagnostic runs, so it exists
                        // even if the ping test cannot write its own file.
                        File.WriteAllText(redisEmptyFile, 
                            $"Redis export failed: {message}\r\n\r\n" +
                            $"Please check that Redis is running on {redisHost}:{redisPort} and connectivity is available.");
                            
                        // Try direct redis ping to check connection
                        TryPingRedisServer(destinationDir, redisCliPath, redisHost, redisPort, redisPassword);
                        return;
                    }
                    
                    // Reached both when the server holds no keys and when the KEYS call failed,
                    // because GetKeysUsingKeysCommand returns an empty list in both cases; the
                    // summary text treats it as an empty database.
                    if (allKeys.Count == 0)
                    {
                        string message = "Redis connection successful, but no keys found in the database.";
                        logger.LogToFile(message);
                        diagWriter.WriteLine(message);
                        
                        // We connected to Redis but no keys - create a normal export with info only
                        string redisEmptyFile = Path.Combine(destinationDir, "redis_export_summary.txt");
                        // Server INFO is still exported after this summary, so an empty result
                        // comes with the server's state.
                        File.WriteAllText(redisEmptyFile, 
                            $"Redis database is empty: {message}\r\n\r\n" +
                            $"Successfully connected to Redis at {redisHost}:{redisPort} but no keys were found.");
                        
                        // Also get Redis info
                        ExportRedisInfo(destinationDir, redisCliPath, redisHost, redisPort, redisPassword);
                        return;
                    }
                    
                    logger.LogToFile($"Found {allKeys.Count} Redis keys");
                    diagWriter.WriteLine($"Successfully retrieved {allKeys.Count} Redis keys");
                    
                    // Save list of keys
                    string keysFilePath = Path.Combine(destinationDir, "redis_keys.txt");
                    // The full key list is written before any values are fetched, so it remains
                    // even if the chunked export stops partway.
                    File.WriteAllLines(keysFilePath, allKeys);
                    logger.LogToFile($"Exported list of all Redis keys to {keysFilePath}");
                    
                    // Export key values by chunks to avoid memory issues
                    diagWriter.WriteLine("Exporting Redis key values in chunks...");
                    // Runs one TYPE and one value command per key; failures inside are logged
                    // there and do not stop the steps below.
                    ExportRedisKeysByChunks(destinationDir, allKeys, redisCliPath, redisHost, redisPort, redisPassword);
                    
                    // Export Redis server info
                    diagWriter.WriteLine("Exporting Redis server information...");
                    // INFO is exported after the values and before the server log copy, which
                    // overwrites any server_log.txt already in the destination.
                    ExportRedisInfo(destinationDir, redisCliPath, redisHost, redisPort, redisPassword);
                    
                    // Export Redis log file if it exists
                    if (File.Exists(RedisServerPath))
                        File.Copy(RedisServerPath, Path.Combine(destinationDir, "server_log.txt"), true);
                    else
                        logger.LogToFile("Redis log file not found ; " + RedisServerPath);
                    
                    // Because the chunk and info exports absorb their own errors, the success
                    // message and summary are written whenever control reaches this point.
                    string successMessage = "Redis data export completed successfully";
                    logger.LogToFile(successMessage);
                    diagWriter.WriteLine(successMessage);
                    
                    // Create summary file
                    string redisSummaryFile = Path.Combine(destinationDir, "redis_export_summary.txt");
                    // The key count is the number of names KEYS returned, not a count of values
                    // fetched successfully.
                    File.WriteAllText(redisSummaryFile, 
                        "Redis export successful\r\n\r\n" +
                        $"Connected to Redis at {redisHost}:{redisPort}\r\n" +
                        $"Exported {allKeys.Count} keys\r\n" +
                        $"Export completed at {DateTime.Now}");
                }
            }
            catch (Exception ex)
            {
                // Logs the message and stack trace first, so the failure is recorded even if the
                // destination folder cannot be written.
                logger.LogToFile("Error exporting Redis data: " + ex.Message);
                logger.LogToFile("Stack trace: " + ex.StackTrace);
                
                // Try to create a basic error file to record what failed
                try
                {
                    // Writing the error file can fail for the same reason the export did, such as
                    // an unusable destination folder, so its own exception is swallowed.
                    string errorFile = Path.Combine(destinationDir, "redis_export_error.txt");
                    File.WriteAllText(errorFile, 
                        $"Redis export failed with error: {ex.Message}\r\n\r\n" +
                        $"Error type: {ex.GetType().Name}\r\n" +
                        $"Stack trace: {ex.StackTrace}");
                }
                catch { /* Ignore errors in error handling */ }
            }
        }
        
        /// <summary>
        /// Attempts to ping Redis server to test connectivity
        /// </summary>
        private void TryPingRedisServer(string destinationDir, string redisCliPath, string host, int port, string password)
        {
            // Runs a single PING after key retrieval failed and writes the command, exit code,
            // standard output and any standard error to redis_ping_test.txt; the outer catch
            // swallows every failure because this only adds diagnostics to a run that is already
            // failing.
            try
            {
                StringBuilder pingArgs = new StringBuilder();
                pingArgs.Append($"-h {host} -p {port} ");
                
                // The -a option is added only for a non-empty password; QuoteArgument wraps it so
                // spaces and quotes reach redis-cli as one argument.
                if (!string.IsNullOrEmpty(password))
                    pingArgs.Append($"-a {QuoteArgument(password)} ");
                    
                pingArgs.Append("ping");
                
                string pingFile = Path.Combine(destinationDir, "redis_ping_test.txt");
                using (StreamWriter pingWriter = new StreamWriter(pingFile))
                {
                    pingWriter.WriteLine($"Redis Ping Test - {DateTime.Now}");
                    // The command is written with the quoted password replaced by ****.
                    pingWriter.WriteLine($"Command: {redisCliPath} {MaskPassword(pingArgs.ToString(), password)}");
                    
                    // This inner catch keeps a process start failure, such as an executable that
                    // cannot be run, inside the ping file instead of losing it.
                    try
                    {
                        using (Process process = new Process())
                        {
                            process.StartInfo.FileName = redisCliPath;
                            process.StartInfo.Arguments = pingArgs.ToString();
                            // Redirecting the standard streams requires UseShellExecute to be
                            // false.
                            process.StartInfo.UseShellExecute = false;
                            process.StartInfo.RedirectStandardOutput = true;
                            process.StartInfo.RedirectStandardError = true;
                            process.StartInfo.CreateNoWindow = true;
                            
                            process.Start();
                            
                            // Standard output is read to the end before WaitForExit, so the child
                            // is not left blocked writing to a full pipe while this side waits.
                            string output = process.StandardOutput.ReadToEnd();
                            string error = process.StandardError.ReadToEnd();
                            process.WaitForExit();
                            
                            // ExitCode is read after WaitForExit, once the process has ended.
                            pingWriter.WriteLine($"Exit code: {process.ExitCode}");
                            pingWriter.WriteLine($"Output:");
                            pingWriter.WriteLine(output);
                            
                            if (!string.IsNullOrEmpty(error))
                            {
                                pingWriter.WriteLine($"Error output:");
                                pingWriter.WriteLine(error);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        pingWriter.WriteLine($"Exception occurred: {ex.Message}");
                        pingWriter.WriteLine($"Exception type: {ex.GetType().Name}");
                    }
                }
                
                // Logged only when the ping file was written; a failure to create it goes to the
                // outer catch without any log entry.
                logger.LogToFile("Redis ping test results saved to " + pingFile);
            }
            catch
            {
                // Already in error handling, don't compound the issue
            }
        }
        
        /// <summary>
        /// Attempts to find the redis-cli executable in common locations
        /// </summary>
        private string FindRedisCliExecutable()
        {
            // First check the default path
            if (File.Exists(RedisCliPath))
            {
                // Search order is the configured or default path, then a fixed list of install
                // folders, then a depth-limited walk of both Program Files folders; the first
                // existing file wins, and null means none was found.
                logger.LogToFile($"Found redis-cli at default path: {RedisCliPath}");
                return RedisCliPath;
            }
            
            // Check common alternative locations
            string[] alternativePaths = new string[]
            {
                RedisCliPath,
                @"C:\Program Files\Redis\redis-cli.exe",
                @"C:\Program Files (x86)\Redis\redis-cli.exe",
                $@"C:\Program Files\{AppConfig.BRAND_NAME}\redis\redis-cli.exe",
                $@"C:\Program Files (x86)\{AppConfig.BRAND_NAME}\redis\redis-cli.exe",
                @"C:\redis\redis-cli.exe"
            };
            
            logger.LogToFile("Searching for redis-cli in common locations...");
            
            foreach (var path in alternativePaths)
            {
                logger.LogToFile($"Checking {path}...");
                // File.Exists only tests whether a file is at that path; the first match ends the
                // search.
                if (File.Exists(path))
                {
                    logger.LogToFile($"Found redis-cli at: {path}");
                    return path;
                }
            }
            
            // As a last resort, search the Program Files directories
            logger.LogToFile("redis-cli executable not found in any known location.");
            logger.LogToFile("Attempting to search Program Files directories...");
            
            // FindRedisCliRecursive absorbs errors from unreadable folders itself; this catch
            // covers anything else and falls through to return null.
            try
            {
                // Search common installation directories for redis-cli.exe
                string[] searchDirs = new string[] 
                {
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)
                };
                
                foreach (var baseDir in searchDirs)
                {
                    // GetFolderPath returns an empty string when the special folder is not
                    // available, so such entries are skipped.
                    if (string.IsNullOrEmpty(baseDir)) continue;
                    
                    // Program Files is searched before its x86 counterpart, and a hit in the first
                    // returns without walking the second.
                    var foundPaths = new List<string>();
                    FindRedisCliRecursive(baseDir, foundPaths);
                    
                    if (foundPaths.Count > 0)
                    {
                        logger.LogToFile($"Found redis-cli during directory search at: {foundPaths[0]}");
                        // Only the first path found is used.
                        return foundPaths[0];
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error while searching for redis-cli: {ex.Message}");
            }
            
            logger.LogToFile("redis-cli executable not found. Redis export will be skipped.");
            return null;
        }
        
        /// <summary>
        /// Recursively searches for redis-cli.exe in the given directory
        /// </summary>
        private void FindRedisCliRecursive(string directory, List<string> foundPaths, int maxDepth = 3)
        {
            // Limit recursion depth to avoid excessive searching
            if (maxDepth <= 0 || foundPaths.Count > 0)
                return;
                
            // With the default maxDepth of 3, the walk covers the starting folder and two levels
            // below it: each recursive call passes maxDepth - 1, and a call with 0 returns at
            // once, as does any call made after a match is already in foundPaths. The outer catch
            // skips a folder whose listing fails.
            try
            {
                // Check for redis-cli.exe in this directory
                string[] files = Directory.GetFiles(directory, "redis-cli.exe");
                // The search pattern has no wildcard, so only the exact name matches; the loop
                // adds the first file and returns without descending further.
                foreach (var file in files)
                {
                    foundPaths.Add(file);
                    return; // Stop after finding the first executable
                }
                
                // Recursively search subdirectories
                string[] subdirs = Directory.GetDirectories(directory);
                // Subfolders are visited depth first in the order GetDirectories returns them, and
                // the walk stops as soon as a recursive call has filled foundPaths.
                foreach (var subdir in subdirs)
                {
                    try
                    {
                        FindRedisCliRecursive(subdir, foundPaths, maxDepth - 1);
                        if (foundPaths.Count > 0)
                            return;
                    }
                    catch
                    {
                        // Skip directories we can't access
                        continue;
                    }
                }
            }
            catch
            {
                // Skip directories we can't access
            }
        }
        
        /// <summary>
        /// Gets all Redis keys using the redis-cli KEYS command
        /// </summary>
        private List<string> GetAllRedisKeys(string redisCliPath, string host, int port, string password)
        {
            // Splits failure into two signals: null when the PING test fails or an exception
            // escapes, so the caller reports a connection problem and runs the ping diagnostic;
            // otherwise it returns whatever GetKeysUsingKeysCommand gives, which is never null.
            try
            {
                // First, verify connectivity with a simple ping command
                if (!TestRedisConnection(redisCliPath, host, port, password))
                {
                    logger.LogToFile("Failed to connect to Redis server. Please check that Redis is running and the connection details are correct.");
                    logger.LogToFile($"Connection details: {host}:{port}");
                    return null;
                }
                
                // If connection successful, try to get keys with the wildcard pattern
                return GetKeysUsingKeysCommand(redisCliPath, host, port, password);
            }
            catch (Exception ex)
            {
                logger.LogToFile("Error getting Redis keys: " + ex.Message);
                
                // Additional diagnostic information
                if (ex is System.ComponentModel.Win32Exception win32Ex)
                {
                    // A Win32Exception carries an operating system error code, logged here
                    // alongside the message.
                    logger.LogToFile($"Win32 error code: {win32Ex.NativeErrorCode}");
                }
                
                return null;
            }
        }
        
        /// <summary>
        /// Tests connection to Redis server using redis-cli PING command
        /// </summary>
        private bool TestRedisConnection(string redisCliPath, string host, int port, string password)
        {
            // Returns true only when redis-cli exits with code 0, writes nothing to standard
            // error, and its trimmed output equals PONG ignoring case; any other outcome,
            // including an exception, gives false.
            try
            {
                StringBuilder arguments = new StringBuilder();
                arguments.Append($"-h {host} -p {port} ");
                
                if (!string.IsNullOrEmpty(password))
                    arguments.Append($"-a {QuoteArgument(password)} ");
                
                arguments.Append("ping");
                
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = redisCliPath;
                    process.StartInfo.Arguments = arguments.ToString();
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = true;
                    
                    // The logged command has the quoted password replaced by ****.
                    logger.LogToFile($"Testing Redis connection: {redisCliPath} {MaskPassword(arguments.ToString(), password)}");
                    
                    process.Start();
                    // Trim removes the trailing newline so the output can be compared with PONG
                    // exactly.
                    string output = process.StandardOutput.ReadToEnd().Trim();
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    
                    // Any standard error text counts as failure, even with exit code 0.
                    if (process.ExitCode != 0 || !string.IsNullOrEmpty(error))
                    {
                        logger.LogToFile($"Redis connection test failed: {error}");
                        return false;
                    }
                    
                    logger.LogToFile($"Redis connection test result: {output}");
                    // ToUpper makes the comparison case-insensitive, so both pong and PONG pass.
                    return output.ToUpper() == "PONG";
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error testing Redis connection: {ex.Message}");
                return false;
            }
        }
        
        /// <summary>
        /// Gets Redis keys using the KEYS * command
        /// </summary>
        private List<string> GetKeysUsingKeysCommand(string redisCliPath, string host, int port, string password)
        {
            // Runs KEYS * and treats each non-blank output line as one key name; on a non-zero
            // exit or an exception it logs and returns an empty list, so the result is never null.
            try
            {
                StringBuilder arguments = new StringBuilder();
                arguments.Append($"-h {host} -p {port} ");
                
                if (!string.IsNullOrEmpty(password))
                    arguments.Append($"-a {QuoteArgument(password)} ");
                
                arguments.Append("keys *");
                
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = redisCliPath;
                    process.StartInfo.Arguments = arguments.ToString();
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = true;
                    
                    logger.LogToFile($"Trying alternative method to get Redis keys: {redisCliPath} {MaskPassword(arguments.ToString(), password)}");
                    
                    process.Start();
                    
                    // Read output line by line
                    List<string> keys = new List<string>();
                    string line;
                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        // Blank lines are dropped, so a key whose name is empty or only whitespace
                        // is not listed.
                        if (!string.IsNullOrWhiteSpace(line))
                            keys.Add(line);
                    }
                    
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    
                    // Only the exit code decides failure here; unlike TestRedisConnection,
                    // standard error text alone does not.
                    if (process.ExitCode != 0)
                    {
                        logger.LogToFile("Error using KEYS command: " + error);
                        return new List<string>(); // Return empty list instead of null
                    }
                    
                    logger.LogToFile($"Found {keys.Count} keys using KEYS command");
                    return keys;
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile("Error using KEYS command: " + ex.Message);
                return new List<string>(); // Return empty list instead of null
            }
        }
        
        /// <summary>
        /// Exports Redis key values in chunks to avoid memory issues with large datasets
        /// </summary>
        private void ExportRedisKeysByChunks(string destinationDir, List<string> allKeys, string redisCliPath, string host, int port, string password)
        {
            // Writes key values into key_values/redis_data_chunk_NNN.txt files with at most
            // MaxKeysPerFile entries each; every entry is a Key, a Type and a Value line followed
            // by 50 dashes. Each key costs two redis-cli runs, one for TYPE and one for the value.
            // An exception stops the remaining chunks but keeps the files already written.
            try
            {
                // Create directory for storing chunk files
                string chunksDir = Path.Combine(destinationDir, "key_values");
                Directory.CreateDirectory(chunksDir);
                
                int totalKeys = allKeys.Count;
                // Ceiling division: 2500 keys give (2500 + 999) / 1000 = 3 chunks, and an empty
                // list gives 0, so no files are written.
                int totalChunks = (totalKeys + MaxKeysPerFile - 1) / MaxKeysPerFile;
                
                logger.LogToFile($"Exporting Redis data in {totalChunks} chunks...");
                
                for (int chunkIndex = 0; chunkIndex < totalChunks; chunkIndex++)
                {
                    int startIdx = chunkIndex * MaxKeysPerFile;
                    // The last chunk is cut at totalKeys: for chunk index 2 of 2500 keys, startIdx
                    // is 2000 and endIdx is min(3000, 2500) = 2500, so it holds 500 keys.
                    int endIdx = Math.Min(startIdx + MaxKeysPerFile, totalKeys);
                    int keysInThisChunk = endIdx - startIdx;
                    
                    // Logged indices are zero-based and inclusive, so the first chunk shows keys
                    // 0-999.
                    logger.LogToFile($"Exporting chunk {chunkIndex + 1}/{totalChunks} (keys {startIdx}-{endIdx - 1})");
                    
                    // D3 pads the one-based chunk number to at least three digits, as in
                    // redis_data_chunk_001.txt.
                    string chunkFilePath = Path.Combine(chunksDir, $"redis_data_chunk_{chunkIndex + 1:D3}.txt");
                    
                    // Each chunk file is closed before the next one is opened, so only one writer
                    // is open at a time.
                    using (StreamWriter chunkWriter = new StreamWriter(chunkFilePath))
                    {
                        for (int i = startIdx; i < endIdx; i++)
                        {
                            string key = allKeys[i];
                            
                            // Get key type first
                            string keyType = GetRedisKeyType(redisCliPath, host, port, password, key);
                            
                            // Write key metadata
                            chunkWriter.WriteLine($"Key: {key}");
                            // The type is written as redis-cli printed it, or as unknown if the
                            // TYPE call threw.
                            chunkWriter.WriteLine($"Type: {keyType}");
                            
                            // Get key value with type-specific commands
                            string value = GetRedisKeyValue(redisCliPath, host, port, password, key, keyType);
                            // Fetched values end with the newline AppendLine added, so WriteLine
                            // leaves a blank line before the separator; placeholder and error
                            // texts have no trailing newline.
                            chunkWriter.WriteLine($"Value: {value}");
                            chunkWriter.WriteLine(new string('-', 50));
                        }
                    }
                    
                    logger.LogToFile($"Exported {keysInThisChunk} keys to {chunkFilePath}");
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile("Error exporting Redis keys by chunks: " + ex.Message);
            }
        }
        
        /// <summary>
        /// Gets the type of a Redis key
        /// </summary>
        private string GetRedisKeyType(string redisCliPath, string host, int port, string password, string key)
        {
            // Runs TYPE for one key and returns the trimmed standard output unchanged; standard
            // error is not captured and the exit code is not checked, so only an exception yields
            // unknown.
            try
            {
                StringBuilder arguments = new StringBuilder();
                arguments.Append($"-h {host} -p {port} ");
                
                if (!string.IsNullOrEmpty(password))
                    arguments.Append($"-a {QuoteArgument(password)} ");
                
                // The key is quoted so names with spaces or quotes reach redis-cli as a single
                // argument.
                arguments.Append($"type {QuoteArgument(key)}");
                
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = redisCliPath;
                    process.StartInfo.Arguments = arguments.ToString();
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;
                    
                    process.Start();
                    string output = process.StandardOutput.ReadToEnd().Trim();
                    process.WaitForExit();
                    
                    return output;
                }
            }
            catch (Exception)
            {
                return "unknown";
            }
        }
        
        /// <summary>
        /// Gets the value of a Redis key using type-appropriate commands
        /// </summary>
        private string GetRedisKeyValue(string redisCliPath, string host, int port, string password, string key, string keyType)
        {
            // Chooses the read command from the type that TYPE reported, compared in lower case:
            // GET, LRANGE 0 -1, SMEMBERS, ZRANGE 0 -1 WITHSCORES or HGETALL. Any other type text,
            // including unknown or an empty string, returns [Unknown type] without running
            // redis-cli.
            try
            {
                StringBuilder arguments = new StringBuilder();
                arguments.Append($"-h {host} -p {port} ");
                
                if (!string.IsNullOrEmpty(password))
                    arguments.Append($"-a {QuoteArgument(password)} ");
                
                // Select appropriate command based on key type
                string command;
                switch (keyType.ToLower())
                {
                    case "string":
                        command = $"get {QuoteArgument(key)}";
                        break;
                    case "list":
                        // The range 0 -1 asks for the whole list, from the first element to the
                        // last.
                        command = $"lrange {QuoteArgument(key)} 0 -1";
                        break;
                    case "set":
                        command = $"smembers {QuoteArgument(key)}";
                        break;
                    case "zset":
                        // withscores makes Redis return each member followed by its score.
                        command = $"zrange {QuoteArgument(key)} 0 -1 withscores";
                        break;
                    case "hash":
                        // hgetall returns fields and their values alternately.
                        command = $"hgetall {QuoteArgument(key)}";
                        break;
                    default:
                        return "[Unknown type]";
                }
                
                arguments.Append(command);
                
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = redisCliPath;
                    process.StartInfo.Arguments = arguments.ToString();
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;
                    
                    process.Start();
                    
                    // Read the output line by line to handle potential large values
                    StringBuilder outputBuilder = new StringBuilder();
                    string line;
                    // Each output line is appended with a newline, so results with several
                    // elements keep one element per line.
                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        outputBuilder.AppendLine(line);
                    }
                    
                    // The exit code is not checked; whatever reached standard output is taken as
                    // the value.
                    process.WaitForExit();
                    
                    // Check if the value is too large and needs truncation
                    string result = outputBuilder.ToString();
                    // The whole output is collected first; text over 10000 characters, newlines
                    // included, keeps its first 10000 characters plus a marker, so a
                    // 25000-character value becomes 10000 characters followed by the truncation
                    // note.
                    if (result.Length > 10000) // Arbitrary limit to prevent memory issues
                    {
                        return result.Substring(0, 10000) + "... [truncated, value too large]";
                    }
                    
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Errors come back as text, so the chunk entry is still written.
                return $"[Error retrieving value: {ex.Message}]";
            }
        }
        
        /// <summary>
        /// Exports Redis server info to a file
        /// </summary>
        private void ExportRedisInfo(string destinationDir, string redisCliPath, string host, int port, string password)
        {
            // Runs INFO all and streams each output line straight into redis_info.txt; a non-zero
            // exit is logged as a warning but the file, possibly empty, is kept, and any exception
            // is logged and absorbed.
            try
            {
                StringBuilder arguments = new StringBuilder();
                arguments.Append($"-h {host} -p {port} ");
                
                if (!string.IsNullOrEmpty(password))
                    arguments.Append($"-a {QuoteArgument(password)} ");
                
                arguments.Append("info all");
                
                string infoFilePath = Path.Combine(destinationDir, "redis_info.txt");
                
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = redisCliPath;
                    process.StartInfo.Arguments = arguments.ToString();
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = true;
                    
                    logger.LogToFile($"Exporting Redis server information...");
                    
                    process.Start();
                    
                    // Create the output file and write output to it
                    using (StreamWriter writer = new StreamWriter(infoFilePath))
                    {
                        // The info file is closed before standard error is read and the process is
                        // awaited.
                        string line;
                        while ((line = process.StandardOutput.ReadLine()) != null)
                        {
                            writer.WriteLine(line);
                        }
                    }
                    
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    
                    if (process.ExitCode != 0)
                    {
                        logger.LogToFile($"Warning: Error getting Redis info: {error}");
                    }
                    else
                    {
                        logger.LogToFile($"Redis server information exported to {infoFilePath}");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error exporting Redis info: {ex.Message}");
            }
        }

        /// <summary>
        /// Quotes a value as a single command-line argument, escaping embedded quotes
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Builds an argument that the Windows command-line parsing rules read back as the
            // original value: backslashes are counted and held back, then written with doubling
            // before a quote or before the closing quote, and as they are before any other
            // character. For example p"w becomes "p\"w", C:\dir\ becomes "C:\dir\\", and a null or
            // empty value yields "".
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    // Backslashes are not appended yet, because how many to write depends on the
                    // character that follows them.
                    backslashes++;
                    continue;
                }

                // Before a quote, 2n+1 backslashes are written: 2n give back the n originals and
                // the last escapes the quote, so \" becomes \\\".
                if (c == '"')
                    quoted.Append('\\', backslashes * 2 + 1);
                else
                    quoted.Append('\\', backslashes);

                backslashes = 0;
                quoted.Append(c);
            }
            // Trailing backslashes are doubled so the closing quote is not read as escaped: a
            // trailing \ becomes \\ before the final quote.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// Hides the password in command-line arguments before they are written out
        /// </summary>
        private static string MaskPassword(string arguments, string password)
        {
            // Without a password there is nothing to hide, so the arguments come back unchanged.
            if (string.IsNullOrEmpty(password))
                return arguments;

            // Searches for the same quoted form the helpers put after -a, so a password p"w is
            // found as "p\"w" and replaced by ****, surrounding quotes included.
            return arguments.Replace(QuoteArgument(password), "****");
        }
    }
}
