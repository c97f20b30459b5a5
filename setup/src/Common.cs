using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using IniParser.Model;
using IniParser.Parser;
using Microsoft.Win32;

namespace setup
{
    /// <summary>
    /// What the installer's forms and steps share. The Windows folders come from the environment,
    /// the product details from the [product] section of setup.ini beside setup.exe, and the
    /// folders the package lays down from the machine variables it sets (read when used).
    /// </summary>
    static class Common
    {
        public static string OPERATION_TYPE;
        public static string BRAND_NAME;
        public static string REGISTRYKEYPATH;
        public static string LICENSE_TYPE;
        public static bool ALL_CHECKS_PASSED;
        public static bool IsUpgrade;

        public static string CURRENTDIR = Application.StartupPath;
        public static string WINDOWSDIR = Environment.GetEnvironmentVariable("windir");
        public static string PROGRAMFILES = Environment.GetEnvironmentVariable("ProgramFiles");
        public static string PROGRAMDATA = Environment.GetEnvironmentVariable("ProgramData") ?? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        public static string LOG_DIR = PROGRAMDATA + @"\ialogs\";
        public static string LOG_PATH;
        public static string USERNAME = Environment.UserName;
        public static string RABBITMQ_SVCNAME = CommonVars.VariableManager.RABBIT_SVC_NAME;

        public static string INSTALLDIR => GetVariableName("IA_INSTALL_PATH");
        public static string IA_PATH => GetVariableName("IA_PATH");
        public static string IADBEXEPATH => GetVariableName("IA_DBEXE_PATH");
        public static string IAWEBSERVERPATH => GetVariableName("IA_WEBSERVER_PATH");

        public static string PRODUCTNAME => SetupValue("PRODUCTNAME");
        public static string PRODUCTVERSION => SetupValue("PRODUCTVERSION");
        public static string RELEASEDATE => SetupValue("RELEASEDATE");
        public static string PRODUCTKEY => SetupValue("PRODUCTKEY");
        public static string CORE_MSI_GUID => SetupValue("CORE_MSI_GUID");
        public static string IA_WEB_PORT => SetupValue("IA_WEB_PORT");
        public static string JALVINO_MONGODB_HOST => SetupValue("JALVINO_MONGODB_HOST");
        public static string JALVINO_SERVER_ADDRESS => SetupValue("JALVINO_SERVER_ADDRESS");
        public static bool INSTALL_VM => SetupValue("INSTALL_VM") == "1";
        public static Int64 DEMO_LICENSE_PERIOD => Int64.TryParse(SetupValue("DEMO_LICENSE_PERIOD"), out Int64 days) ? days : 0;
        public static Int64 DEMO_LICENSE_TAGS => Int64.TryParse(SetupValue("DEMO_LICENSE_TAGS"), out Int64 tags) ? tags : 1;

        // The machine variables CreateEnvVariables sets, which VerifyInstallation looks at.
        public static IEnumerable<string> envList = new[] { "IA_PYTHON_MODULES", "WEB_SERVER_PATH", "WSGI_PATH", "UI_BUILD_PATH", "IA_MONGODB_HOST", "IA_SERVER_ADDRESS", "IA_BRAND_NAME", "DB_PORT" };

        // Filled by the licence step: service name and "<value>:ON" or "<value>:OFF".
        public static List<KeyValuePair<string, string>> DYNAMIC_SERVICE_DETAILS = new List<KeyValuePair<string, string>>();
        public static List<KeyValuePair<string, string>> STATIC_SERVICE_DETAILS = new List<KeyValuePair<string, string>>();
        public static List<KeyValuePair<string, string>> DEPENDENCY_SERVICE_DETAILS = new List<KeyValuePair<string, string>>();

        private static readonly object logLock = new object();

        private static string SetupValue(string key)
        {
            return new IniFile(CURRENTDIR + @"\setup.ini").IniReadValue("product", key);
        }

        public static void WriteToLog(string message)
        {
            lock (logLock)
                File.AppendAllText(LOG_PATH, DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + " : " + message + Environment.NewLine);
        }

        public static void CreateTextFile(string path, bool append)
        {
            using (new StreamWriter(path, append)) { }
        }

        /// <summary>A machine environment variable; null when it is not set.</summary>
        public static string GetVariableName(string name)
        {
            return Environment.GetEnvironmentVariable(name, EnvironmentVariableTarget.Machine);
        }

        /// <summary>A value under HKLM as text; "" when the key or the value is missing.</summary>
        public static string GetRegistryValue(string path, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
                return key?.GetValue(name)?.ToString() ?? "";
        }

        public static void SetRegistryValue(string path, string name, string value, RegistryValueKind kind)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
                key.SetValue(name, value, kind);
        }

        /// <summary>
        /// Runs a program hidden and waits for it; true when it exits with 0 or 3010 (success, reboot
        /// pending). A program that cannot be started throws to the calling step.
        /// </summary>
        public static bool RunExecutable(string exePath, string args)
        {
            WriteToLog("Process: " + exePath + " " + args);
            using (Process process = Process.Start(new ProcessStartInfo { FileName = exePath, Arguments = args, UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden }))
            {
                process.WaitForExit();
                WriteToLog("Process Exit Code: " + process.ExitCode);
                return process.ExitCode == 0 || process.ExitCode == 3010;
            }
        }

        /// <summary>Runs a program with the given arguments and waits for it.</summary>
        public static ProcessStartInfo StartProcess(string path, string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo(path, string.Join(" ", args)) { UseShellExecute = false, CreateNoWindow = true };
            WriteToLog("Process: " + path + " " + info.Arguments);
            using (Process process = Process.Start(info))
                process.WaitForExit();
            return info;
        }

        /// <summary>The entries of the setup.ini section of that name (dynamic, static, installed) as service name and value.</summary>
        public static IEnumerable<KeyValuePair<string, string>> ServiceList(string type)
        {
            foreach (string entry in new IniFile(CURRENTDIR + @"\setup.ini").ListEntries(type))
            {
                string[] parts = entry.Split(new[] { '=' }, 2);
                if (parts[0].Length > 0)
                    yield return new KeyValuePair<string, string>(parts[0], parts.Length > 1 ? parts[1] : "");
            }
        }

        public static void StartService(string name)
        {
            using (ServiceController sc = new ServiceController(name))
            {
                if (sc.Status == ServiceControllerStatus.Stopped)
                {
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));
                }
                WriteToLog("Started service " + name);
            }
        }

        public static void StopService(string name)
        {
            using (ServiceController sc = new ServiceController(name))
            {
                if (sc.Status != ServiceControllerStatus.Stopped)
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
                }
                WriteToLog("Stopped service " + name);
            }
        }

        public static void DeleteService(string name)
        {
            RunExecutable(WINDOWSDIR + @"\System32\sc.exe", "delete " + name);
        }

        /// <summary>Sets a disabled service to start automatically; true when sc.exe succeeded.</summary>
        public static bool EnableService(string name)
        {
            return RunExecutable(WINDOWSDIR + @"\System32\sc.exe", "config " + name + " start= auto");
        }

        public static void KillProcess(string name)
        {
            foreach (Process process in Process.GetProcessesByName(name))
                process.Kill();
        }

        /// <summary>Whether the 64-bit (X64) or 32-bit Uninstall list has an entry with that display name.</summary>
        public static bool IsAppInstalled(string displayName, bool X64)
        {
            using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, X64 ? RegistryView.Registry64 : RegistryView.Registry32))
            using (RegistryKey uninstall = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
            {
                return uninstall != null && uninstall.GetSubKeyNames().Any(name =>
                {
                    using (RegistryKey app = uninstall.OpenSubKey(name))
                        return app?.GetValue("DisplayName") as string == displayName;
                });
            }
        }

        /// <summary>The service definitions: INSTALLDIR\cfg, decrypted, as INI data.</summary>
        public static IniData GetIniData()
        {
            return new IniDataParser().Parse(License.Decrypt(File.ReadAllText(INSTALLDIR + @"\cfg")));
        }
    }
}
