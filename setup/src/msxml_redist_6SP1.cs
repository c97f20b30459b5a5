/*
 * Detects MSXML 6 by its installed-application entry or by msxml6.dll in the system folder, and
 * installs msxml.msi silently through msiexec when neither is found. After ending any running
 * msxml processes, InstallRedist skips the install when the runtime is already present. Otherwise
 * it requires the MSI to exist, runs it, and returns the result of a fresh check.
 */
namespace setup
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Management;

    internal class msxml_redist_6SP1
    {
        /// <summary>
        /// Either test is enough; X64 is passed on to Common.IsAppInstalled.
        /// </summary>
        internal static bool CheckIfMSXMLInstalled(bool X64)
        {
            return (Common.IsAppInstalled(@"Microsoft XML Core Services 6.20.1103.0", X64) || File.Exists(CommonVars.cSystem32Folder + @"/" + "msxml6.dll"));
        }

        internal static bool InstallRedist(bool X64, string redistFolder, out string errMsg)
        {
            bool flag = false;
            errMsg = string.Empty;
            Process[] processesByName = Process.GetProcessesByName(@"msxml");
            for (int i = 0; i < processesByName.Length; i++)
            {
                processesByName[i].Kill();
            }
            if (!CheckIfMSXMLInstalled(true))
            {
                string path = redistFolder + @"/" + "msxml.msi";
                if (!File.Exists(path))
                {
                    errMsg = "File: msxml.msi is not found. Please search it and select the path to continue...\r\n\r\nSearched sub-folders for file- " + redistFolder;
                    return false;
                }
                try
                {
                    // The MSI is given by the full path that was checked above.
                    string[] values = new string[] { @"/i", "\"" + path + "\"", @"/qn" };
                    // /i installs the package and /qn suppresses all UI; the check that follows
                    // sees only what is installed once StartProcess returns.
                    Common.StartProcess("msiexec.exe", values);
                    flag = CheckIfMSXMLInstalled(true);
                    return flag;
                }
                catch (Exception exception)
                {
                    // flag is false on every path into this catch.
                    errMsg = exception.Message + Environment.NewLine + "Detailed error: " + Environment.NewLine + exception.ToString();
                    return flag;
                }
            }
            // Reached only when the runtime was found above, so this returns true unless that
            // state changed in between.
            flag = CheckIfMSXMLInstalled(true);
            return flag;
        }
    }
}
