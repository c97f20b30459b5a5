/*
 * Exports database collections to JSON files by running the command-line shell and mongoexport as
 * child processes. ExportMongoDbCollections merges the collections named in AppConfig with those
 * the shell lists from the live database. Unconfigured collections whose names start with certain
 * prefixes get a 1000-document cap, and mongoexport then runs once per collection into
 * destinationDir. Connection values, names and paths go through QuoteArgument so values with
 * spaces or quotes arrive as single arguments. Errors are logged rather than thrown, both for the
 * whole export and per collection, so callers get partial output instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace LogCollector
{
    public class DatabaseExporter
    {
        private LogActivity logger = new LogActivity();
        
        /// <summary>
        /// Gets a list of all collections in the MongoDB database
        /// </summary>
        private List<string> GetAllCollections(string mongoExportPath, string dbName, string username, string password, string portnumber)
        {
            // The method returns an empty list, not null, whenever the shell is missing, exits
            // non-zero, prints nothing or throws, leaving the caller with only the configured
            // collections.
            var collections = new List<string>();
            
            try
            {
                logger.LogToFile("Retrieving all collections from database...");
                
                // Try to use mongo.exe or mongosh.exe to list collections
                var mongoShellPath = mongoExportPath.Replace("mongoexport.exe", "mongo.exe");
                // The shell is looked for beside the export tool by swapping the file name.
                // Replace is case-sensitive, so the swap only happens when the path contains
                // mongoexport.exe in exactly that case.
                if (!File.Exists(mongoShellPath))
                {
                    // Try alternate paths
                    var possiblePaths = new[] {
                        mongoExportPath.Replace("mongoexport.exe", "mongosh.exe"),
                        mongoExportPath.Replace("mongoexport.exe", "mongo.exe"),
                        mongoExportPath.Replace(@"bin\mongoexport.exe", @"bin\mongo.exe"),
                        mongoExportPath.Replace(@"bin\mongoexport.exe", @"bin\mongosh.exe")
                    };
                    
                    // The first candidate that exists wins, with mongosh tried before mongo.
                    foreach (var path in possiblePaths)
                    {
                        if (File.Exists(path))
                        {
                            mongoShellPath = path;
                            break;
                        }
                    }
                }

                if (File.Exists(mongoShellPath))
                {
                    using (var process = new Process())
                    {
                        process.StartInfo.FileName = mongoShellPath;
                        // Query to list all collection names
                        string queryCommand = $"db.getCollectionNames().forEach(function(name) {{ print(name); }});";
                        
                        // Connects to localhost on the configured port and authenticates against
                        // dbName, which is also the database the eval script runs in; the script
                        // prints one collection name per line.
                        string args = $"--host {QuoteArgument("localhost:" + portnumber)} --username {QuoteArgument(username)} --password {QuoteArgument(password)} --authenticationDatabase {QuoteArgument(dbName)} {QuoteArgument(dbName)} --eval \"{queryCommand}\"";
                        
                        process.StartInfo.Arguments = args;
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.CreateNoWindow = true;
                        process.StartInfo.RedirectStandardOutput = true;
                        process.StartInfo.RedirectStandardError = true;
                        
                        process.Start();
                        string output = process.StandardOutput.ReadToEnd();
                        string error = process.StandardError.ReadToEnd();
                        
                        process.WaitForExit();
                        
                        if (process.ExitCode == 0 && !string.IsNullOrEmpty(output))
                        {
                            // Parse collection names from output
                            var lines = output.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (var line in lines)
                            {
                                var collectionName = line.Trim();
                                // Shell banners and warnings share standard output with the
                                // printed names, so lines starting with MongoDB, connecting or
                                // WARNING, or containing deprecated, shell version or Implicit
                                // session, are dropped. A real collection whose name matches one
                                // of these patterns is dropped too.
                                if (!string.IsNullOrEmpty(collectionName) && 
                                    !collectionName.StartsWith("MongoDB") && 
                                    !collectionName.StartsWith("connecting") && 
                                    !collectionName.StartsWith("WARNING") &&
                                    !collectionName.Contains("deprecated") &&
                                    !collectionName.Contains("shell version") &&
                                    !collectionName.Contains("Implicit session"))
                                {
                                    collections.Add(collectionName);
                                }
                            }
                        }
                        else
                        {
                            logger.LogToFile($"Failed to retrieve collections. Error: {error}");
                        }
                    }
                }
                else
                {
                    logger.LogToFile("MongoDB shell not found. Will only export collections from AppConfig.");
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failure to start the process, is logged, and the
                // names collected so far are returned.
                logger.LogToFile($"Error retrieving collections: {ex.Message}");
            }
            
            logger.LogToFile($"Found {collections.Count} collections in database");
            return collections;
        }

        /// <summary>
        /// Gets document count limit for specific collection types
        /// </summary>
        private int? GetCollectionLimit(string collectionName)
        {
            // Collections that should be limited to 1000 records (newest only)
            var limitedCollections = new[] { "Archive", "CEL", "Batch", "Alarm" };
            
            // The prefix match ignores case: ArchiveLog and archive2 both get 1000, while
            // MyArchive gets null because the prefix must come first. Only collections absent from
            // AppConfig pass through here.
            foreach (var prefix in limitedCollections)
            {
                if (collectionName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    return 1000; // Limit to 1000 newest records
                }
            }
            
            return null; // No limit
        }

        /// <summary>
        /// Quotes a value as a single command-line argument
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Null and empty both become a pair of quotes, so the option still receives an
            // argument instead of taking the next flag as its value.
            if (string.IsNullOrEmpty(value))
            {
                return "\"\"";
            }

            var builder = new StringBuilder("\"");
            // Backslashes are buffered because their meaning depends on what follows. Under
            // Windows command-line parsing, only backslashes directly before a quote, or before
            // the closing quote, act as escapes.
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Before an embedded quote the pending backslashes are doubled and one more is
                // added to escape the quote; before any other character they are copied unchanged.
                // For the input a\"b the single backslash is pending when the quote arrives, so
                // three backslashes and the quote are written, giving "a\\\"b", which the parser
                // reads back as a\"b.
                builder.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                builder.Append(c);
            }
            // Trailing backslashes are doubled so they do not escape the closing quote: C:\dir\
            // becomes "C:\dir\\".
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        /// <summary>
        /// This method does not throw to its caller. It writes one &lt;collection&gt;.json file per
        /// collection into destinationDir.
        /// </summary>
        public void ExportMongoDbCollections(string destinationDir)
        {
            try
            {
                logger.LogToFile("Exporting DB Table collections...");

                // Checked again only after the collection list is built. The shell lookup in
                // GetAllCollections resolves the same fallback tool locations beforehand.
                var mongoExportPath = $@"C:\Program Files\{AppConfig.BRAND_NAME}\dbsrv\bin\mongoexport.exe";

                // Get configuration values from AppConfig
                string dbName = AppConfig.Database.DbName;
                string username = AppConfig.Database.Username;
                string password = AppConfig.Database.Password;
                string portnumber = AppConfig.Database.Port;

                // Get configured collections
                var configuredCollections = AppConfig.MongoDbCollections;

                // Get all collections from database
                var shellLookupPath = mongoExportPath;
                // If the default install path is missing, the first existing entry of
                // MongoDbExportPossiblePaths is used only to find the shell; mongoExportPath
                // itself stays unchanged until the later check.
                if (!File.Exists(shellLookupPath))
                {
                    foreach (var path in AppConfig.Paths.MongoDbExportPossiblePaths)
                    {
                        if (File.Exists(path))
                        {
                            shellLookupPath = path;
                            break;
                        }
                    }
                }
                var allDatabaseCollections = GetAllCollections(shellLookupPath, dbName, username, password, portnumber);

                // Create enhanced collections dictionary: combine configured + all database collections
                var enhancedCollections = new Dictionary<string, int?>();

                // Add all configured collections first (these have their specific limits)
                foreach (var kvp in configuredCollections)
                {
                    // Configured limits, including null for no limit, are copied as they are and
                    // take precedence: the next loop skips any database collection already
                    // present. The dictionary's default comparer is case-sensitive, so Users and
                    // users count as two collections.
                    enhancedCollections[kvp.Key] = kvp.Value;
                }

                // Add all database collections that aren't in config (up to 1000 record limit)
                foreach (var dbCollection in allDatabaseCollections)
                {
                    if (!enhancedCollections.ContainsKey(dbCollection))
                    {
                        // Check if this collection should have a limit
                        var limit = GetCollectionLimit(dbCollection);
                        enhancedCollections[dbCollection] = limit;
                        
                        if (limit.HasValue)
                        {
                            logger.LogToFile($"Collection '{dbCollection}' will be limited to {limit.Value} documents");
                        }
                    }
                }

                logger.LogToFile($"Total collections to export: {enhancedCollections.Count}");

                if (!File.Exists(mongoExportPath))
                {
                    logger.LogToFile($"MongoDB export tool not found at {mongoExportPath}");

                    // Try to find the tool in common alternate locations
                    string[] possiblePaths = AppConfig.Paths.MongoDbExportPossiblePaths;

                    foreach (var path in possiblePaths)
                    {
                        if (File.Exists(path))
                        {
                            mongoExportPath = path;
                            logger.LogToFile($"Found MongoDB export tool at {mongoExportPath}");
                            break;
                        }
                    }

                    if (!File.Exists(mongoExportPath))
                    {
                        logger.LogToFile("MongoDB export tool not found. Skipping MongoDB collection export.");
                        // Returning here skips every collection, so destinationDir stays empty of
                        // exports.
                        return;
                    }
                }

                // Export each collection with optional limits
                foreach (var collectionInfo in enhancedCollections)
                {
                    string collection = collectionInfo.Key;
                    var limit = collectionInfo.Value;
                    
                    logger.LogToFile("Output File : " + destinationDir + " " + collection);
                    // The collection name is used directly as the file name, so Users becomes
                    // Users.json in destinationDir.
                    string outputFile = Path.Combine(destinationDir, $"{collection}.json");

                    // The per-collection try lets one failed export be logged while the remaining
                    // collections still run.
                    try
                    {
                        logger.LogToFile($"Exporting DB Table: {collection}");

                        using (var process = new Process())
                        {
                            process.StartInfo.FileName = mongoExportPath;
                            
                            // Build base arguments
                            string args = $"--collection {QuoteArgument(collection)} " +
                                        $"--username {QuoteArgument(username)} " +
                                        $"--password {QuoteArgument(password)} " +
                                        $"--db {QuoteArgument(dbName)} " +
                                        $"--port {QuoteArgument(portnumber)} " +
                                        $"--authenticationDatabase {QuoteArgument(dbName)} " +
                                        $"--out {QuoteArgument(outputFile)}";

                            // Add limit and sort parameters if specified (for newest records)
                            if (limit.HasValue)
                            {
                                // The C# escapes produce --sort "{\"_id\":-1}" on the command
                                // line, which the tool receives as {"_id":-1}. That sorts by
                                // descending _id, so with default ObjectId ids, which begin with a
                                // timestamp, --limit keeps roughly the newest documents.
                                args += $" --limit {limit.Value} --sort \"{{\\\"_id\\\":-1}}\"";
                            }

                            process.StartInfo.Arguments = args;
                            process.StartInfo.UseShellExecute = false;
                            process.StartInfo.CreateNoWindow = true;
                            process.StartInfo.RedirectStandardOutput = true;
                            process.StartInfo.RedirectStandardError = true;

                            process.Start();
                            // Standard error is drained on a separate task while standard output
                            // is read to the end, so neither pipe can fill up and block the child
                            // while the other is being read. Result then waits for the error
                            // stream to close.
                            var errorTask = process.StandardError.ReadToEndAsync();
                            string output = process.StandardOutput.ReadToEnd();
                            string error = errorTask.Result;

                            process.WaitForExit();

                            // The exit code alone decides success; standard output is read only to
                            // drain the pipe and is never logged.
                            if (process.ExitCode != 0)
                            {
                                logger.LogToFile($"Failed to export collection {collection}");
                                if (!string.IsNullOrEmpty(error))
                                {
                                    logger.LogToFile($"Error: {error}");
                                }
                            }
                            else
                            {
                                logger.LogToFile($"Successfully exported collection {collection} to {outputFile}");
                                
                                // Check if file was created and has content
                                if (File.Exists(outputFile))
                                {
                                    var fileInfo = new FileInfo(outputFile);
                                    // Integer division reports whole kilobytes, so a file under
                                    // 1024 bytes shows as 0 KB.
                                    logger.LogToFile($"  Export file size: {fileInfo.Length / 1024} KB");
                                }
                                else
                                {
                                    logger.LogToFile($"  Warning: Export file not created");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.LogToFile($"Error exporting collection {collection}: {ex.Message}");
                    }
                }

                logger.LogToFile("DB tables export completed");
            }
            catch (Exception ex)
            {
                // ToString includes the stack trace and the inner exception chain, and the inner
                // message is logged again on its own line.
                logger.LogToFile($"Error during DB tables export: {ex.ToString()}");
                if (ex.InnerException != null)
                {
                    logger.LogToFile($"Inner Exception: {ex.InnerException.Message}");
                }
            }
        }
    }
}
