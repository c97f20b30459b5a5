using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;

namespace setup
{
    /// <summary>
    /// The checks of the system requirements dialog. Each returns whether it passed and the text
    /// shown for it. Windows facts are read where Windows keeps them (registry, environment).
    /// </summary>
    public class SystemRequirementCheck
    {
        /// <summary>The product's ports (database, cache, broker, management, epmd, MQTT) must be free.</summary>
        public (bool, string) CheckFreePorts()
        {
            int[] ports = { CommonVars.VariableManager.DB_PORT, CommonVars.VariableManager.REDIS_PORT, CommonVars.VariableManager.RABBIT_PORT,
                CommonVars.VariableManager.RABBIT_MGMT_PORT, CommonVars.VariableManager.ERL_EPMD_PORT, CommonVars.VariableManager.MQTT_PORT };
            List<int> busy = ports.Where(port => !IsPortFree(port)).ToList();
            if (busy.Count > 0)
                return (false, "Ports already in use: " + string.Join(", ", busy) + ".");
            return (true, "Required ports " + string.Join(", ", ports) + " are available.");
        }

        private static bool IsPortFree(int port)
        {
            try
            {
                TcpListener listener = new TcpListener(IPAddress.Any, port);
                listener.Start();
                listener.Stop();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>.NET Framework 4.6.1 or later: release 394254 or above in the NDP v4 Full key.</summary>
        public (bool, string) CheckDotNetFramework()
        {
            int.TryParse(Common.GetRegistryValue(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release"), out int release);
            if (release >= 394254)
                return (true, ".NET Framework 4.6.1 or later is installed.");
            return (false, ".NET Framework 4.6.1 or later is not installed.");
        }

        /// <summary>The variables that give the Windows, program and data folders must be set for this process.</summary>
        public (bool, string) CheckEnvironmentVariables()
        {
            string[] missing = new[] { "windir", "ProgramFiles", "ProgramData", "TEMP" }.Where(name => string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name))).ToArray();
            if (missing.Length > 0)
                return (false, "Environment variables not set: " + string.Join(", ", missing) + ".");
            return (true, "Required environment variables are set.");
        }

        /// <summary>A file can be created and deleted in Program Files and in ProgramData.</summary>
        public (bool, string) CheckProgramFoldersAccess()
        {
            foreach (string folder in new[] { Common.PROGRAMFILES, Common.PROGRAMDATA })
            {
                try
                {
                    string probe = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".tmp");
                    File.WriteAllText(probe, "");
                    File.Delete(probe);
                }
                catch (Exception e)
                {
                    return (false, "No write access to " + folder + ": " + e.Message);
                }
            }
            return (true, "Program Files and ProgramData are writable.");
        }

        /// <summary>At least 10 GB free on the drive of Program Files.</summary>
        public (bool, string) CheckDiskSpace()
        {
            try
            {
                long freeGB = new DriveInfo(Path.GetPathRoot(Common.PROGRAMFILES)).AvailableFreeSpace / (1024L * 1024 * 1024);
                if (freeGB >= 10)
                    return (true, freeGB + " GB free disk space is available.");
                return (false, "Only " + freeGB + " GB free disk space; at least 10 GB is required.");
            }
            catch (Exception e)
            {
                return (false, "Free disk space could not be read: " + e.Message);
            }
        }

        /// <summary>Windows 8.1 / Server 2012 R2 (build 9600) or later, as the Windows NT CurrentVersion key gives it.</summary>
        public (bool, string) CheckOSCompatibility()
        {
            string key = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
            string productName = Common.GetRegistryValue(key, "ProductName");
            int.TryParse(Common.GetRegistryValue(key, "CurrentBuild"), out int build);
            if (build >= 9600)
                return (true, productName + " (build " + build + ") is supported.");
            return (false, "Windows 8.1 / Server 2012 R2 or later is required" + (build > 0 ? "; found " + productName + " (build " + build + ")." : "; no Windows version found."));
        }
    }
}
