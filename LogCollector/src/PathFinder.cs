using System;
using System.Collections.Generic;
using System.IO;

namespace LogCollector
{
    public class PathFinder
    {
        public List<string> FindRabbitMQPaths()
        {
            List<string> paths = new List<string>();

            // Iterate through all user directories
            string usersDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "..", "Users");
            // Users is taken as the sibling of ProgramData: for example, C:\ProgramData\..\Users
            // resolves to C:\Users once GetFullPath collapses the "..".
            usersDir = Path.GetFullPath(usersDir);

            // Outside the per-profile try, so a missing or unreadable Users folder throws to the
            // caller.
            string[] userDirs = Directory.GetDirectories(usersDir);
            logger.LogToFile($"Found {userDirs.Length} user profiles to search");

            // Check each user profile
            foreach (string userDir in userDirs)
            {
                // Skip system folders
                string userName = Path.GetFileName(userDir);
                // Shared and template profiles are skipped by exact, case-sensitive name.
                if (userName == "Public" || userName == "Default" ||
                    userName == "Default User" || userName == "All Users")
                    continue;

                // Errors are caught per profile, so one unreadable profile is logged and the rest
                // are still searched.
                try
                {
                    // Construct the potential AppData\Roaming path
                    string appDataRoaming = Path.Combine(userDir, "AppData", "Roaming");

                    // Check if it exists
                    if (Directory.Exists(appDataRoaming))
                    {
                        // Check for RabbitMQ folder
                        string potentialRabbitMqPath = Path.Combine(appDataRoaming, "RabbitMQ");
                        if (Directory.Exists(potentialRabbitMqPath))
                        {
                            logger.LogToFile($"Found RabbitMQ folder in user profile: {userName}");
                            paths.Add(potentialRabbitMqPath);
                        }
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    logger.LogToFile($"Access denied to user profile: {userName}");
                }
                catch (Exception ex)
                {
                    logger.LogToFile($"Error searching user profile {userName}: {ex.Message}");
                }
            }

            return paths;
        }

        public List<string> FindAdditionalSystemPaths()
        {
            List<string> additionalPaths = new List<string>();

            // Check and add ialogs path
            string iaLogsPath = GetIaLogsPath();
            // Only existing folders are returned here; a missing folder is just logged.
            if (Directory.Exists(iaLogsPath))
            {
                logger.LogToFile("Found ialogs folder in ProgramData");
                additionalPaths.Add(iaLogsPath);
            }
            else
            {
                logger.LogToFile("ialogs folder not found in ProgramData");
            }

            // Check and add webserver logs path
            string webLogsPath = GetJalvinoWebLogsPath();
            string webLogsPathX86 = GetJalvinoWebLogsPathX86();
            // The 64-bit Program Files location wins. The x86 one is used only when the first is
            // absent, so at most one webserver path is added.
            if (Directory.Exists(webLogsPath))
            {
                logger.LogToFile("Found webserver logs folder in Program Files");
                additionalPaths.Add(webLogsPath);
            }
            else if (Directory.Exists(webLogsPathX86))
            {
                logger.LogToFile("Found webserver logs folder in Program Files (x86)");
                additionalPaths.Add(webLogsPathX86);
            }
            else
            {
                logger.LogToFile("Webserver logs folder not found in Program Files or Program Files (x86)");
            }

            // Check and add logs path
            string logsPath = GetJalvinoLogsPath();
            string logsPathX86 = GetJalvinoLogsPathX86();
            // Same preference as above: at most one logs path is added.
            if (Directory.Exists(logsPath))
            {
                logger.LogToFile("Found logs folder in Program Files");
                additionalPaths.Add(logsPath);
            }
            else if (Directory.Exists(logsPathX86))
            {
                logger.LogToFile("Found logs folder in Program Files (x86)");
                additionalPaths.Add(logsPathX86);
            }
            else
            {
                logger.LogToFile("Logs folder not found in Program Files or Program Files (x86)");
            }
            // Added with a fixed drive and Program Files root, unlike the paths above.
            string rabbitDbPath = "C:\\Program Files\\" + AppConfig.BRAND_NAME + "\\RabbitMQ\\DB";
            if (Directory.Exists(rabbitDbPath)) additionalPaths.Add(rabbitDbPath);
            return additionalPaths;
        }
        /// <summary>
        /// Gives this class its own logger instance, which writes to the same activity file.
        /// </summary>
        private LogActivity logger = new LogActivity();
        public string GetIaLogsPath()
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                @"ialogs");
        }

        public string GetJalvinoWebLogsPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), AppConfig.BRAND_NAME, "webserver", "logs");
        }

        public string GetJalvinoWebLogsPathX86()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), AppConfig.BRAND_NAME, "webserver", "logs");
        }

        public string GetJalvinoLogsPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), AppConfig.BRAND_NAME, "logs");
        }

        public string GetJalvinoLogsPathX86()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), AppConfig.BRAND_NAME, "logs");
        }


    }
}
