/*
 * Detects the Visual C++ 2012 redistributable through Common.IsAppInstalled, using exact display
 * names. When it is missing, runs vc_redist.x64.exe or vc_redist.x86.exe quietly from the given
 * folder. InstallRedist first ends running installer processes for the chosen architecture and
 * returns early when the runtime is already installed. It then reports a fresh check after a
 * single run.
 */
namespace setup
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Management.Instrumentation;

    internal class vcredist_2012_u11
    {
        internal static bool CheckIfInstalled()
        {
            // True when both the x64 and x86 entries are found with the flag true, or the "(x64
            // Edition)" entry is found with it false; for example, only the x64 entry present
            // gives false.
            return ((Common.IsAppInstalled(@"Microsoft Visual C++ 2012 Redistributable (x64) - 11.0.61030", true) && Common.IsAppInstalled(@"Microsoft Visual C++ 2012 Redistributable (x86) - 11.0.61030", true)) || Common.IsAppInstalled(@"Microsoft Visual C++ 2012 Redistributable (x64) - 11.0.61030 (x64 Edition)", false));
        }

        internal static bool InstallRedist(bool X64, string redistFolder, out string errMsg)
        {
            bool flag = false;
            errMsg = string.Empty;
            if (X64)
            {
                Process[] processesByName = Process.GetProcessesByName(@"vc_redist.x64");
                for (int i = 0; i < processesByName.Length; i++)
                {
                    processesByName[i].Kill();
                }
            }
            else
            {
                Process[] processesByName = Process.GetProcessesByName(@"vc_redist.x86");
                for (int j = 0; j < processesByName.Length; j++)
                {
                    processesByName[j].Kill();
                }
            }
            // Checked after ending the processes, so an installed runtime returns true without any
            // file lookup.
            if (CheckIfInstalled())
            {
                return true;
            }
            // The installer is chosen by X64, but CheckIfInstalled needs both architectures or the
            // x64 Edition name, so one run can leave it false, for example an x64 install while
            // x86 is absent.
            string path = X64 ? (redistFolder + @"/" + "vc_redist.x64.exe") : (redistFolder + @"/" + "vc_redist.x86.exe");
            if (!File.Exists(path))
            {
                errMsg = "File: " + Path.GetFileName(path) + " is not found. Please help to search it and select the path to continue...\r\n\r\nSearched sub-folders for file- " + redistFolder;
                return false;
            }
            try
            {
                // /q and /norestart run it without UI and without rebooting; the check that
                // follows sees only what is installed once StartProcess returns.
                Common.StartProcess(path, new string[] { @"/q", @"/norestart" });
                flag = CheckIfInstalled();
            }
            catch (Exception exception)
            {
                // flag is false on every path into this catch.
                errMsg = exception.Message + Environment.NewLine + "Detailed error: " + Environment.NewLine + exception.ToString();
            }
            return flag;
        }
    }
}
