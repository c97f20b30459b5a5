using System;
using System.IO;

namespace LogCollector
{
    /// <summary>
    /// Class for handling file operations
    /// </summary>
    public class FileOperations
    {
        /// <summary>
        /// Copy failures are logged through this LogActivity instance and not rethrown.
        /// </summary>
        private LogActivity logger = new LogActivity();

        /// <summary>
        /// Copies a directory and all its contents to another location
        /// </summary>
        public void CopyDirectory(string sourceDir, string destDir)
        {
            // Create destination directory
            Directory.CreateDirectory(destDir);

            // Copy files
            foreach (string file in Directory.GetFiles(sourceDir))
            {
                // Existing files in destDir are overwritten. A file that is locked or unreadable
                // is logged and skipped, and the copy goes on.
                try
                {
                    string fileName = Path.GetFileName(file);
                    string destFile = Path.Combine(destDir, fileName);
                    File.Copy(file, destFile, true);
                }
                catch (Exception ex)
                {
                    logger.LogToFile($"Warning: Failed to copy file {file}: {ex.Message}");
                    // Continue with other files
                }
            }

            // Copy subdirectories
            foreach (string subDir in Directory.GetDirectories(sourceDir))
            {
                // Each subfolder is copied recursively. An error while listing a subfolder is
                // caught here, so only that branch is lost. Errors in creating or listing the
                // top-level sourceDir reach the caller.
                try
                {
                    string dirName = Path.GetFileName(subDir);
                    string destSubDir = Path.Combine(destDir, dirName);
                    CopyDirectory(subDir, destSubDir);
                }
                catch (Exception ex)
                {
                    logger.LogToFile($"Warning: Failed to copy directory {subDir}: {ex.Message}");
                    // Continue with other directories
                }
            }
        }
    }
}
