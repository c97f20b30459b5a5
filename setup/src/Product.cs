/*
 * Installs and removes a multi-service Windows product by running msiexec, sc.exe, installutil,
 * Python, mongoimport and redis-cli, and by writing machine-wide registry keys, environment
 * variables, shortcuts and an Add/Remove Programs entry. Methods that take an arg treat "install"
 * as install and any other value as removal. Paths come from Common.GetVariableName lookups such
 * as IA_INSTALL_PATH and IA_PYTHON_PATH, so those must resolve before the install steps run.
 * CleanupResidues chains the removal steps in a fixed order, ending with the environment
 * variables. Slow work runs through Task.Run, with fixed sleeps between external commands, and
 * most failures are logged through Common.WriteToLog rather than thrown.
 */
using System;
using System.Diagnostics;
using System.Threading;
using setup;
using setup.Forms;
using System.Threading.Tasks;
using System.IO;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.ServiceProcess;
using Microsoft.CSharp.RuntimeBinder;
using System.Management;
using WshShortcut = IWshRuntimeLibrary.IWshShortcut;
using File = System.IO.File;
using IWshRuntimeLibrary;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace setup
{
    /// <summary>
    /// Product has no fields; every method reads shared static state from Common, Install,
    /// BrandingReferences and the application settings, so any instance behaves the same and
    /// results depend only on that state and on the machine's services, registry and environment.
    /// </summary>
    class Product
    {
        /// <summary>
        /// Runs msiexec for the core MSI package. On "install" it first removes an older build
        /// found under the same product code, then installs core.msi from the setup folder
        /// silently. On any other arg it uninstalls by product code and deletes the install
        /// directory. Install returns true only when msiexec exits with 0, 3010 or 1638. Removal
        /// returns true unless an exception is thrown, because it does not inspect msiexec's
        /// result.
        /// </summary>
        public async Task<bool> InstallFiles(string arg)
        {
            bool returnVal = false;
            // msiexec is located through Common.WINDOWSDIR rather than the search path, and the
            // same executable serves the install, the old-version removal and the uninstall.
            string strExePath = Common.WINDOWSDIR + @"\System32\msiexec.exe";
            // A single product code identifies both the package being installed and the older
            // build checked below, so the Uninstall registry key is looked up under that code.
            string prodCode = Common.CORE_MSI_GUID;
            if (arg == "install")
            {
                try
                {
                    
                    // check for any old MSI version installed
                    string uninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\" + prodCode;
                    // The older entry is removed first only when its DisplayName contains the
                    // fixed product word and its DisplayVersion contains "1.0.0". Any exception
                    // from these lookups lands in the catch below, and the method then returns
                    // false without installing.
                    if (Common.GetRegistryValue(uninstallKey, "DisplayName").Contains("Jalvino"))
                    {
                        if (Common.GetRegistryValue(uninstallKey, "DisplayVersion").Contains("1.0.0"))
                        {
                            // The log name carries a timestamp in the dd-MM-yyyy_HH-mm-ss pattern,
                            // so repeated runs write separate files into Common.LOG_DIR. The
                            // "ia_or_" prefix keeps this log apart from the install ("ia_i_") and
                            // uninstall ("ia_r_") logs.
                            string args = @"/x " + prodCode + @" /qn /l*v " + Common.LOG_DIR + @"ia_or_" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss") + ".log";
                            Common.RunExecutable(strExePath, args);
                            // GetVariableName results fall back to an empty string, which
                            // Directory.Exists reports as absent, so a missing install path skips
                            // the delete instead of throwing.
                            if (Directory.Exists(Common.GetVariableName("IA_INSTALL_PATH") ?? "")) Directory.Delete(Common.GetVariableName("IA_INSTALL_PATH") ?? "", true);
                        }
                    }          
                    string MSI = Common.CURRENTDIR + @"\core.msi";
                    // The command quotes the MSI path, installs per machine with ALLUSERS=1, sets
                    // BRAND_NAME_DIR to C:\Program Files\ followed by Install.BRAND_NAME2, and
                    // suppresses any reboot. For a brand of Foo the property becomes "C:\Program
                    // Files\Foo".
                    string strCommand = @"/i """ + MSI + "\" /qn ALLUSERS=1 BRAND_NAME_DIR=\"C:\\Program Files\\" + Install.BRAND_NAME2 + "\" REBOOT=ReallySuppress" + " /l*v " + Common.LOG_DIR + @"ia_i_" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss") + ".log";
                    Common.WriteToLog("Installing files.");
                    Common.WriteToLog("Source : " + strExePath);
                    // The window is hidden and no console is created. The working directory is the
                    // System32 folder that holds msiexec.
                    ProcessStartInfo objProcessInfo = new ProcessStartInfo
                    {
                        WindowStyle = ProcessWindowStyle.Hidden,
                        CreateNoWindow = true,
                        FileName = strExePath,
                        Arguments = strCommand,
                        WorkingDirectory = Path.GetDirectoryName(strExePath)
                    };
                    // intExitCode is read inside the using block, because the Process object is
                    // disposed when that block ends.
                    int intExitCode;
                    using (Process exeProcess = Process.Start(objProcessInfo))
                    {
                        // WaitForExit blocks the calling thread until msiexec finishes and has no
                        // timeout, so a stalled installer holds this method until it ends.
                        exeProcess.WaitForExit();
                        intExitCode = exeProcess.ExitCode;
                    }
                    // InitializeReplicaSet runs as soon as msiexec returns, before the exit code
                    // is judged and whatever that code is.
                    Dependency.InitializeReplicaSet();
                    // The test gives true for exit codes 0, 3010 and 1638. For 3010 the inner &&
                    // is false, so its negation is true. For 1638 the right-hand side is true. For
                    // 1603 both sides are false, so returnVal stays false.
                    if (!(intExitCode != 0 && intExitCode != 3010) || intExitCode == 1638)
                    {
                        returnVal = true;
                    }
                }
                catch (Exception e)
                {
                    // Any exception, including a failed Process.Start, is logged here and
                    // returnVal stays false.
                    Common.WriteToLog("Error : " + e.Message);
                }
            }
            else
            {
                try
                {
                    Common.WriteToLog("Uninstalling IA Application");
                    // The uninstall passes REBOOT=ReallySuppress like the install command.
                    // Common.RunExecutable's result is not checked, so the directory delete runs
                    // whatever msiexec reports.
                    string args = @"/x " + prodCode + @" /qn REBOOT=ReallySuppress /l*v " + Common.LOG_DIR + @"ia_r_" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss") + ".log";
                    Common.RunExecutable(strExePath, args);
                    // The recursive delete removes files the MSI left behind. A locked file
                    // throws, is caught below, and makes the method return false.
                    if (Directory.Exists(Common.GetVariableName("IA_INSTALL_PATH") ?? "")) Directory.Delete(Common.GetVariableName("IA_INSTALL_PATH") ?? "", true);
                    returnVal = true;
                }
                catch (Exception e)
                {
                    Common.WriteToLog("Error : " + e.Message);
                    returnVal = false;
                }
            }
            return returnVal;

        }
        /// <summary>
        /// On "install", writes configuration values under SOFTWARE\&lt;BRAND_NAME2&gt; and its web
        /// subkey. Otherwise it deletes several subkeys of HKLM on a thread-pool thread. Returns
        /// false only when an exception escapes the writes or the deletes.
        /// </summary>
        public async Task<bool> InstallRegistry(string arg)
        {
            bool returnVal = false;

            string RegistryKeyPath = @"SOFTWARE\" + Install.BRAND_NAME2;
            string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

            if (arg == "install")
            {
                try
                {
                    // All writes share one try, so the first failing SetRegistryValue skips the
                    // rest and the method returns false.
                    Common.WriteToLog("Creating registries.");

                    // metadir is the install path with \metadata appended. If GetVariableName
                    // yields null, the concatenation still gives "\metadata", because C# treats a
                    // null string operand as empty.
                    Common.SetRegistryValue(RegistryKeyPath, "metadir", Common.GetVariableName("IA_INSTALL_PATH") + "\\metadata", RegistryValueKind.String);
                    // The same host value is stored twice: here, and as webserver under the web
                    // subkey.
                    Common.SetRegistryValue(RegistryKeyPath, "webserver", Common.JALVINO_MONGODB_HOST, RegistryValueKind.String);
                    Common.SetRegistryValue(RegistryKeyPath + @"\web", "password", "<DB_ADMIN_PASSWORD>", RegistryValueKind.String);
                    Common.SetRegistryValue(RegistryKeyPath + @"\web", "user", "admin", RegistryValueKind.String);
                    // Two writes share this line: Common.USERNAME goes to "username" and the host
                    // goes to "webserver", both under the web subkey.
                    Common.SetRegistryValue(RegistryKeyPath + @"\web", "username", Common.USERNAME, RegistryValueKind.String); Common.SetRegistryValue(RegistryKeyPath + @"\web", "webserver", Common.JALVINO_MONGODB_HOST, RegistryValueKind.String);
                    returnVal = true;
                }
                catch (Exception e)
                {
                    Common.WriteToLog("Error : " + e.Message);
                    returnVal = false;
                }
            }
            else
            {
                Common.WriteToLog("Deleting registries");

                try
                {
                    // A null REGISTRYKEYPATH becomes "", so the string captured for OpenSubKey is
                    // never null.
                    string regKey = Common.REGISTRYKEYPATH ?? "";
                    // The deletions run on a thread-pool thread. Exceptions thrown there surface
                    // at the await and reach the catch below.
                    await Task.Run(() =>
                    {
                        // OpenSubKey returns null when the key is absent, which the ?. tolerates.
                        // Passing false to DeleteSubKeyTree keeps a missing subkey from throwing,
                        // so removal can run more than once.
                        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE", true))
                        {
                            key?.DeleteSubKeyTree(BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE, false);
                        }

                        // Each named subkey under regKey is opened and deleted in its own using
                        // block, so each key handle is released before the next deletion starts.
                        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(regKey, true))
                        {
                            key?.DeleteSubKeyTree("ExDT", false);
                        }

                        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(regKey, true))
                        {
                            key?.DeleteSubKeyTree("SVC", false);
                        }

                        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(regKey, true))
                        {
                            key?.DeleteSubKeyTree("DSVC", false);
                        }
                    });
                    returnVal = true;
                }
                catch (Exception e)
                {
                    Common.WriteToLog("Error : " + e.Message);
                    returnVal = false;
                }
            }
            return returnVal;
        }
        /// <summary>
        /// Runs a fixed sequence of Python scripts and Django manage.py commands in the web_server
        /// folder on a thread-pool thread, pausing five seconds after each. Exit codes are logged
        /// for some steps, but none of them stops the sequence. Returns true once every step has
        /// run, and false only when an exception escapes, such as python.exe failing to start.
        /// </summary>
        public async Task<bool> SetupApplication()
        {
            bool returnVal = false;
            try
            {
                await Task.Run(() =>
                {
                    // exitCode is overwritten by each step and only logged, so a failing script
                    // shows in the log but does not change the result.
                    int exitCode = -1;
                    // IA_PYTHON_PATH must name the folder holding python.exe. Every command runs
                    // with web_server as its working directory, so manage.py and the scripts are
                    // found there.
                    string exePath = Common.GetVariableName("IA_PYTHON_PATH") + @"\python.exe";
                    string args;
                    string workDir = Common.GetVariableName("IA_INSTALL_PATH") + @"\app-services\web_server";

                    Common.WriteToLog("Importing django applications");
                    Common.WriteToLog("Updating old users");

                    // del_users_adtype_col.py runs before any migration, against whatever schema
                    // is already present.
                    args = "del_users_adtype_col.py";
                    exitCode = RunExecutable(exePath, workDir, args);

                    // A five-second pause follows every command; with eight of them, the sequence
                    // takes at least forty seconds.
                    Thread.Sleep(5000);

                    // makemigrations must come before migrate, so that model changes are written
                    // as migration files before they are applied.
                    args = "manage.py makemigrations";
                    exitCode = RunExecutable(exePath, workDir, args);
                    Common.WriteToLog($"Exit Code: {exitCode}");

                    Thread.Sleep(5000);

                    // --fake users zero records every migration of the users app as unapplied
                    // without running them, so the migrate that follows works through the users
                    // app's migrations again.
                    args = "manage.py migrate --fake users zero";  
                    exitCode = RunExecutable(exePath, workDir, args);

                    Thread.Sleep(5000);

                    args = "manage.py migrate";
                    exitCode = RunExecutable(exePath, workDir, args);
                    Common.WriteToLog($"Exit Code: {exitCode}");

                    Thread.Sleep(5000);

                    Common.WriteToLog("Updating old users");

                    // update_user.py runs after the schema is migrated and before the default user
                    // and group fixtures load.
                    args = "update_user.py";
                    exitCode = RunExecutable(exePath, workDir, args);
                    Thread.Sleep(5000);

                    Common.WriteToLog("Importing default users data");

                    // loaddata needs the tables created by the migrate steps above, so the fixture
                    // loads must stay after them. users_dump.json loads before group_dump.json.
                    args = "manage.py loaddata users_dump.json";
                    exitCode = RunExecutable(exePath, workDir, args);
                    Common.WriteToLog($"Exit Code: {exitCode}");

                    Thread.Sleep(5000);

                    args = "manage.py loaddata group_dump.json";
                    exitCode = RunExecutable(exePath, workDir, args);

                    Thread.Sleep(5000);

                    // --run-syncdb also creates tables for apps that have no migrations; it is the
                    // final schema step.
                    args = "manage.py migrate --run-syncdb"; exitCode = RunExecutable(exePath, workDir, args);
                    Common.WriteToLog($"Exit Code: {exitCode}");

                    Thread.Sleep(5000);

                    // returnVal is a captured local, so setting it inside the lambda is what the
                    // outer return sees once the awaited task completes.
                    returnVal = true;
                });
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
            }
            return returnVal;
        }
        /// <summary>
        /// Registers or removes the isvcmgr service, whose executable sits in the install bin
        /// folder. Install runs the 64-bit .NET 4 installutil on the exe, sets delayed-auto start
        /// (under the installer account when Install.username is set), waits ten seconds and starts
        /// the service. Removal stops the service, waits five seconds, deletes it and removes the
        /// exe. Returns false only when an exception is thrown.
        /// </summary>
        public async Task<bool> InstallService_itantasvccontroller(string arg)
        {
            try
            {
                string srcDir = Common.GetVariableName("IA_INSTALL_PATH") + @"\bin";
                string targetDir = Common.PROGRAMFILES + @"\Common Files\Services";
                DirectoryInfo diSrc = new DirectoryInfo(srcDir);
                DirectoryInfo diTarget = new DirectoryInfo(targetDir);
                // src is the full exe path. installutil receives it in quotes so an install path
                // with spaces works, and removal deletes this same file.
                string src = Common.GetVariableName("IA_INSTALL_PATH") + @"\bin\isvcmgr.exe";
                if (arg == "install")
                {
                    Common.WriteToLog("Installing service manager");
                    await Task.Run(() =>
                    {
                        string exePath = Common.WINDOWSDIR + @"\Microsoft.NET\Framework64\v4.0.30319\installutil.exe";
                        Common.RunExecutable(exePath, "\"" + src + "\"");
                        if (!string.IsNullOrWhiteSpace(Install.username))
                        {
                            // sc.exe requires a space after each "name=" option. The account is
                            // given as .\name, which names a local account. Username and password
                            // both pass through EscapeQuotedArg because they sit inside double
                            // quotes.
                            Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "config " + "isvcmgr" + " obj= \".\\" + EscapeQuotedArg(Install.username) + "\" password= \"" + EscapeQuotedArg(Install.password) + "\"" + " start= delayed-auto");
                        }
                        else
                        {
                            Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "config " + "isvcmgr"  + " start= delayed-auto");
                        }
                        // The ten-second pause separates the configuration calls from the start
                        // request.
                        Thread.Sleep(10000);
                        Common.StartService("isvcmgr");
                    });
                }
                else
                {

                    await Task.Run(() =>
                    {
                        string exePath = Common.WINDOWSDIR + @"\System32\sc.exe";
                        string args = "stop isvcmgr";
                        Common.RunExecutable(exePath, args);
                        Thread.Sleep(5000);
                        args = "delete isvcmgr";
                        Common.RunExecutable(exePath, args);
                        // File.Delete does not throw when the file is absent. A file still locked
                        // by a running process does throw, and the method then returns false.
                        File.Delete(src);
                    });

                }
                // Success here means only that no exception occurred; the exit codes of
                // installutil and sc.exe are not examined.
                return true;
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Creates or deletes the print service through sc.exe, taking its name and relative path
        /// from the application settings. Install creates it with auto start, waits ten seconds and
        /// starts it. Removal stops it, waits five seconds and deletes it. No account is
        /// configured, so the service runs under sc.exe's default LocalSystem account.
        /// </summary>
        public async Task<bool> InstallService_JalvinoPrinter(string arg)
        {
            try
            {
                string svcName = Properties.Settings.Default.PrinterSVC;
                // PrinterSVCPath is joined to the exe name with no separator, so the setting must
                // end with a backslash or be empty. For "print\" the path becomes
                // <install>\print\PrintIt.ServiceHost.exe.
                string src = Common.GetVariableName("IA_INSTALL_PATH") + "\\" + setup.Properties.Settings.Default.PrinterSVCPath + "PrintIt.ServiceHost.exe";

                if (arg == "install")
                {
                    Common.WriteToLog("Installing print to printer service");
                    await Task.Run(() =>
                    {
                        string exePath = Common.WINDOWSDIR + @"\System32\sc.exe";
                        StringBuilder sbArgs = new StringBuilder();
                        sbArgs.Append("create " + svcName + " ");
                        // binPath is quoted so that an install path containing spaces stays one
                        // value. sc.exe needs the space after binPath= and after start=.
                        sbArgs.Append("binPath= \"" + src + "\" start= auto");
                        // The full sc.exe argument string is logged before it runs, which records
                        // the resolved service path.
                        Common.WriteToLog(sbArgs.ToString());
                        Common.RunExecutable(exePath, sbArgs.ToString());
                        Thread.Sleep(10000);
                        // The service is started by name through sc.exe, whereas isvcmgr uses
                        // Common.StartService.
                        Common.RunExecutable(exePath, "start " + svcName);
                    });
                }
                else
                {
                    await Task.Run(() =>
                    {
                        string exePath = Common.WINDOWSDIR + @"\System32\sc.exe";
                        string args = "stop " + svcName;
                        Common.RunExecutable(exePath, args);
                        Thread.Sleep(5000);
                        args = "delete " + svcName;
                        Common.RunExecutable(exePath, args);
                    });
                }

                return true;
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Sets or removes machine-scope environment variables for the web server, UI build,
        /// database host and port, and adds the connectors\instantclient_19_8 folder to the machine
        /// Path. The method has no try, so exceptions reach the caller. Writing machine variables
        /// needs administrative rights.
        /// </summary>
        public void CreateEnvVariables(string arg)
        {
            if (arg == "install")
            {
                // These paths are built by plain concatenation from IA_PYTHON_PATH and
                // IA_INSTALL_PATH, so both must already resolve when install runs.
                string pythonModules = Common.GetVariableName("IA_PYTHON_PATH") + @"\Lib\site-packages";
                string webServerPath = Common.GetVariableName("IA_INSTALL_PATH") + @"\app-services\web_server";
                string wsgiPath = Common.GetVariableName("IA_INSTALL_PATH") + @"\app-services\web_server\web_server\wsgi_windows.py";
                string uiBuildPath = Common.GetVariableName("IA_INSTALL_PATH") + @"\build";
                string instantClientPath = Common.GetVariableName("IA_INSTALL_PATH") + @"\connectors\instantclient_19_8";

                Environment.SetEnvironmentVariable("IA_PYTHON_MODULES", pythonModules, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("WEB_SERVER_PATH", webServerPath, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("WSGI_PATH", wsgiPath, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("UI_BUILD_PATH", uiBuildPath, EnvironmentVariableTarget.Machine);
                
                // Machine-scope writes do not change the environment block of processes already
                // running, this one included.
                Environment.SetEnvironmentVariable("IA_MONGODB_HOST", Common.JALVINO_MONGODB_HOST, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("IA_SERVER_ADDRESS", Common.JALVINO_SERVER_ADDRESS, EnvironmentVariableTarget.Machine);

                Environment.SetEnvironmentVariable("IA_BRAND_NAME", Install.BRAND_NAME2, EnvironmentVariableTarget.Machine);
                
                Environment.SetEnvironmentVariable("DB_PORT", setup.Properties.Settings.Default.DB_PORT, EnvironmentVariableTarget.Machine);
                string path = Environment.GetEnvironmentVariable("Path", EnvironmentVariableTarget.Machine);
                // The Path check is a substring test, so any existing Path text containing
                // instantClientPath counts as present. Otherwise the folder is appended after a
                // semicolon.
                if (path.Contains(instantClientPath))
                {
                    //Variable Already Exists
                }
                else
                {
                    string newPath = path+";"+instantClientPath;
                    Environment.SetEnvironmentVariable("Path", newPath, EnvironmentVariableTarget.Machine);
                }
            }
            else
            {
                // When Common.IsUpgrade is true, removal returns at once and every variable stays
                // set.
                if (Common.IsUpgrade == true)
                {
                    return;
                }
                // Setting a machine variable to null deletes it. Removal also clears variables
                // this method never sets, such as IA_PYTHON_PATH, IA_INSTALL_PATH, IA_REDIS_PATH
                // and PYTHONPATH.
                Environment.SetEnvironmentVariable("WEB_SERVER_PATH", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("WSGI_PATH", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("UI_BUILD_PATH", null, EnvironmentVariableTarget.Machine);
                
                Environment.SetEnvironmentVariable("IA_MONGODB_HOST", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("IA_SERVER_ADDRESS", null, EnvironmentVariableTarget.Machine);

                Environment.SetEnvironmentVariable("IA_PYTHON_PATH", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("IA_INSTALL_PATH", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("IA_PYTHON_MODULES", null, EnvironmentVariableTarget.Machine);
                
                Environment.SetEnvironmentVariable("DB_PORT", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("IA_DBEXE_PATH", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("IA_PATH", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("IA_REDIS_PATH", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("IA_WEBSERVER_PATH", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("IA_WEBSERVER_PATH", null, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("PYTHONPATH", null, EnvironmentVariableTarget.Machine);
                
            }
        }
        /// <summary>
        /// Imports every file in the install's democollections folder into the analyse_db database
        /// with mongoimport, one collection per file. Returns true after all the imports have run,
        /// whatever mongoimport reports. Returns false when an exception escapes, for example from
        /// a missing folder.
        /// </summary>
        public async Task<bool> InstallDemoCollections()
        {
            try
            {
                string args = "";
                string exePath;
                // When INSTALL_VM is set, the bundled mongoimport under Common.INSTALLDIR is used;
                // otherwise the one under IADBEXEPATH\bin.
                if (Common.INSTALL_VM)
                    exePath = Common.INSTALLDIR + @"\mongodb\mongoimport.exe";
                else
                    exePath = Common.IADBEXEPATH + @"\bin\mongoimport.exe";

                string sourceDir = Common.GetVariableName("IA_INSTALL_PATH") + @"\democollections";
                Common.WriteToLog("Importing sample reports.");
                await Task.Run(() =>
                {
                    DirectoryInfo d = new DirectoryInfo(sourceDir);
                    // GetFiles lists only the folder's top level, so files in subfolders are not
                    // imported.
                    FileInfo[] Files = d.GetFiles();
                    foreach (FileInfo file in Files)
                    {
                        // The collection name is the file name without its extension: reports.json
                        // imports into the collection "reports".
                        string FileNameOnly = System.IO.Path.GetFileNameWithoutExtension(file.FullName);
                        // The URI is rebuilt for each file from Common.JALVINO_MONGODB_HOST and
                        // the DB_PORT held by CommonVars.VariableManager, with analyse_db as the
                        // target database.
                        args = $"--uri=\"mongodb://admin:<DB_ADMIN_PASSWORD>@{Common.JALVINO_MONGODB_HOST}:{CommonVars.VariableManager.DB_PORT}/analyse_db\"";
                        // --mode=upsert replaces documents whose _id already exists, so rerunning
                        // the import updates those documents instead of adding duplicates.
                        args = args + " --collection=" + FileNameOnly + " --mode=upsert --file=\"" + file.FullName + "\"";
                        Common.RunExecutable(exePath, args);
                    }
                });
                // Returning true does not mean each import succeeded, because mongoimport's
                // results are not checked.
                return true;
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
                return false;
            }
        }
		/// <summary>
		/// Runs del_collections.py from the install's config folder through Python and waits five
		/// seconds. It then imports each top-level file in that folder into analyse_db, named after
		/// the file, using the same executable choice and upsert mode as InstallDemoCollections.
		/// Returns false only when an exception escapes.
		/// </summary>
		public async Task<bool> InstallDefaultSettings()
        {
            try
            {
                string args = "";
                string exePath;
                if (Common.INSTALL_VM)
                    exePath = Common.INSTALLDIR + @"\mongodb\mongoimport.exe";
                else
                    exePath = Common.IADBEXEPATH + @"\bin\mongoimport.exe";

                string sourceDir = Common.GetVariableName("IA_INSTALL_PATH") + @"\config";
                Common.WriteToLog("Installing default setting.");
                Common.WriteToLog(sourceDir);
                string pythonExePath = Common.GetVariableName("IA_PYTHON_PATH") + @"\python.exe";
                args = sourceDir + "\\del_collections.py";
                Common.WriteToLog("Removing old keymap");
                // The script path is quoted so the folder may contain spaces. The script runs on
                // the caller's thread before the import task starts, and the five-second pause
                // separates it from the imports.
                Common.RunExecutable(pythonExePath, "\"" + args + "\"");
                Thread.Sleep(5000);
                await Task.Run(() =>
                {
                    DirectoryInfo d = new DirectoryInfo(sourceDir);
                    FileInfo[] Files = d.GetFiles();
                    foreach (FileInfo file in Files)
                    {

                        string FileNameOnly = System.IO.Path.GetFileNameWithoutExtension(file.FullName);
                        args = $"--uri=\"mongodb://admin:<DB_ADMIN_PASSWORD>@{Common.JALVINO_MONGODB_HOST}:{CommonVars.VariableManager.DB_PORT}/analyse_db\"";
                        args = args + " --collection=" + FileNameOnly + " --mode=upsert --file=\"" + file.FullName + "\"";
                        Common.RunExecutable(exePath, args);
                    }
                });
                return true;
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Creates or removes shortcuts in the all-users Start Menu, under a Programs subfolder
        /// named PRODUCTNAME_SHORT_CAMEL_CASE, plus an optional desktop launcher. Optional tools
        /// get shortcuts only when their executables exist or the branding flag matches. A single
        /// try covers every step, so one failure logs the error and skips all later shortcuts.
        /// </summary>
        public void CreateShortcut(string arg, bool installDesktopShortcuts)
        {
            try
            {
                bool installBelmeTor = false;
                bool installAssetConfig = false;
                bool installProjConfig = false;
                // CommonDesktopDirectory and CommonStartMenu are the all-users folders, so writing
                // to them needs administrative rights.
                string destDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
                string startMenuPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu);
                startMenuPath += @"\Programs";
                // The Start Menu folder is created before arg is checked, so removal creates it
                // and then deletes it again at the end.
                if (!Directory.Exists(startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE)) Directory.CreateDirectory(startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE);

                // The presence checks run for both install and removal, though only install reads
                // the flags.
                if (File.Exists(Common.INSTALLDIR + @"\tool\project_config\Jalvino_Configuration_Utility.exe"))
                {
                    installProjConfig = true;
                }

                // The obviro flag is compared case-insensitively here, but the Tense flag below
                // is compared case-sensitively.
                if (BrandingReferences.PRODUCTNAME_FLAG.ToLower() == "obviro" && File.Exists(Common.INSTALLDIR + @"\tool\Standardization Configuration Utility\ReportStandardizationConfigurator.exe"))
                {
                    installAssetConfig = true;
                }

                if (arg == "install")
                {
                    // The datasource manager shortcut is added only when its exe already sits
                    // under Common.INSTALLDIR, so the files must be in place before this runs.
                    if (File.Exists(Common.INSTALLDIR + @"\connectors\belmetor2\BelmeTor2.exe"))
                    {
                        Common.WriteToLog("Setup will install new datasource manager shortcut");
                        installBelmeTor = true;
                    }

                    Common.WriteToLog("Creating shortcuts");
                    string destFilePath = "";
                    string destFilePath1 = "";
                    string destFilePath2 = "";
                    // Shortcuts are created through the Windows Script Host COM object. The object
                    // returned by CreateShortcut is written to disk only when Save is called, and
                    // saving to an existing .lnk path overwrites it.
                    WshShell shell = new WshShell();
                    WshShortcut shortcut = null;
                    WshShortcut shortcut2 = null;

                    // installDesktopShortcuts controls only this common-desktop launcher; the
                    // Start Menu launcher below is always created.
                    if (installDesktopShortcuts)
                    {
                        destFilePath = destDir + @"\" + BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE + ".lnk";
                        shell = new WshShell();
                        shortcut = shell.CreateShortcut(destFilePath) as WshShortcut;

                        shortcut.Description = BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE;
                        // Icon, target and working directory all derive from IA_INSTALL_PATH, and
                        // the launcher runs ialauncher_lite.exe from its own folder.
                        shortcut.IconLocation = Common.GetVariableName("IA_INSTALL_PATH") + "\\" + BrandingReferences.ICON_NAME;
                        shortcut.TargetPath = Common.GetVariableName("IA_INSTALL_PATH") + @"\ialauncher\ialauncher_lite.exe";
                        shortcut.WorkingDirectory = Common.GetVariableName("IA_INSTALL_PATH") + @"\ialauncher";
                        shortcut.Save();
                    }

                    // The Start Menu launcher has the same settings as the desktop one and goes
                    // into the product's Programs subfolder.
                    destFilePath = startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + @"\" + BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE + ".lnk";
                    shell = new WshShell();
                    shortcut = shell.CreateShortcut(destFilePath) as WshShortcut;

                    shortcut.Description = BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE;
                    shortcut.IconLocation = Common.GetVariableName("IA_INSTALL_PATH") + "\\" + BrandingReferences.ICON_NAME;
                    shortcut.TargetPath = Common.GetVariableName("IA_INSTALL_PATH") + @"\ialauncher\ialauncher_lite.exe";
                    shortcut.WorkingDirectory = Common.GetVariableName("IA_INSTALL_PATH") + @"\ialauncher";
                    shortcut.Save();
                    Common.WriteToLog("Installed shortcut : " + destFilePath);

                    if (installBelmeTor)
                    {
                        destFilePath1 = startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + @"\BelmeTor.lnk";
                        shell = new WshShell();
                        shortcut2 = shell.CreateShortcut(destFilePath1) as WshShortcut;

                        shortcut2.Description = BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + " Datasource Configurator";
                        shortcut2.IconLocation = Common.GetVariableName("IA_INSTALL_PATH") + "\\" + BrandingReferences.ICON_NAME;
                        shortcut2.TargetPath = Common.GetVariableName("IA_INSTALL_PATH") + @"\connectors\belmetor2\BelmeTor2.exe";
                        shortcut2.WorkingDirectory = Common.GetVariableName("IA_INSTALL_PATH") + @"\connectors\belmetor2";
                        shortcut2.Save();
                        Common.WriteToLog("Installed shortcut : " + destFilePath1);
                    }

                    if (BrandingReferences.PRODUCTNAME_FLAG == "Tense")
                    {
                        destFilePath1 = startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + @"\Asset Configuration.lnk";
                        shell = new WshShell();
                        shortcut2 = shell.CreateShortcut(destFilePath1) as WshShortcut;

                        shortcut2.Description = BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + " Asset Configuration Utility";
                        // This shortcut takes its icon and target from Common.INSTALLDIR, whereas
                        // the shortcuts above use IA_INSTALL_PATH.
                        shortcut2.IconLocation = Common.INSTALLDIR + "\\" + BrandingReferences.ICON_NAME;
                        shortcut2.TargetPath = Common.INSTALLDIR + @"\asset_config\Project_Configuration_Utility.exe";
                        shortcut2.WorkingDirectory = Common.INSTALLDIR + @"\asset_config";
                        shortcut2.Save();
                        Common.WriteToLog("Installed shortcut : " + destFilePath1);
                    }

                    // The backup-restore shortcut is created on every install, with no presence
                    // check for Login.exe.
                    destFilePath1 = startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + @"\Project Backup-Restore Utility.lnk";
                    shell = new WshShell();
                    shortcut2 = shell.CreateShortcut(destFilePath1) as WshShortcut;

                    shortcut2.Description = BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + " Project Backup-Restore ";
                    shortcut2.IconLocation = Common.GetVariableName("IA_INSTALL_PATH") + "\\" + BrandingReferences.ICON_NAME;
                    shortcut2.TargetPath = Common.GetVariableName("IA_INSTALL_PATH") + @"\backup_restore_utility\Login.exe";
                    shortcut2.WorkingDirectory = Common.GetVariableName("IA_INSTALL_PATH") + @"\backup_restore_utility";
                    shortcut2.Save();
                    Common.WriteToLog("Installed shortcut : " + destFilePath1);

                    if (installProjConfig)
                    {
                        // This shortcut and the License Manager one set no IconLocation, and
                        // neither is written to the log.
                        destFilePath2 = startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + @"\Project Configuration Utility.lnk";
                        shell = new WshShell();
                        shortcut2 = shell.CreateShortcut(destFilePath2) as WshShortcut;

                        shortcut2.Description = BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + " Project Configuration Utility";
                        shortcut2.TargetPath = Common.INSTALLDIR + @"\tool\project_config\" + Common.BRAND_NAME + "_Configuration_Utility.exe";
                        shortcut2.WorkingDirectory = Common.INSTALLDIR + @"\tool\project_config";
                        shortcut2.Save();
                    }

                    if (installAssetConfig)
                    {
                        // Reached only when the flag comparison above matched and the
                        // standardization exe exists.
                        string destFilePath3 = startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + @"\Standardization Configuration Utility.lnk";
                        shell = new WshShell();
                        shortcut2 = shell.CreateShortcut(destFilePath3) as WshShortcut;

                        shortcut2.Description = BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + " Standardization Configuration Utility";
                        shortcut2.TargetPath = Common.INSTALLDIR + @"\tool\Standardization Configuration Utility\ReportStandardizationConfigurator.exe";
                        shortcut2.WorkingDirectory = Common.INSTALLDIR + @"\tool\Standardization Configuration Utility";
                        shortcut2.Save();
                        Common.WriteToLog("Installed shortcut : " + destFilePath3);
                    }

                    // The License Manager shortcut is always created and targets
                    // lcm\LicenseManager.exe under Common.INSTALLDIR.
                    destFilePath2 = startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + @"\License Manager.lnk";
                    shell = new WshShell();
                    shortcut2 = shell.CreateShortcut(destFilePath2) as WshShortcut;

                    shortcut2.Description = BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + " License Manager";
                    shortcut2.TargetPath = Common.INSTALLDIR + @"\lcm\LicenseManager.exe";
                    shortcut2.WorkingDirectory = Common.INSTALLDIR + @"\lcm";
                    shortcut2.Save();
                }
                else
                {
                    // Removal deletes the desktop launcher and a second desktop .lnk named after
                    // the short product name, then deletes the whole Start Menu folder and its
                    // contents. The File.Exists guards keep absent files from throwing.
                    string destFilePath = destDir + @"\" + BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE + ".lnk";
                    string destFilePath1 = destDir + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + @" BelmeTor.lnk";
                    
                    Common.WriteToLog("Deleting desktop shortcuts");
                    if (File.Exists(destFilePath)) File.Delete(destFilePath);
                    if (File.Exists(destFilePath1)) File.Delete(destFilePath1);

                    if (Directory.Exists(startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE)) Directory.Delete(startMenuPath + @"\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE, true);
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
            }

        }
        /// <summary>
        /// On "install", writes the Add/Remove Programs entry under the Uninstall key named by
        /// Common.PRODUCTKEY; otherwise it deletes that key tree. Errors are logged and not
        /// rethrown.
        /// </summary>
        public void CreateARPEntry(string arg)
        {
            try
            {
                if (arg == "install")
                {
                    // InstallDate is written as eight digits, year then month then day, from the
                    // local clock.
                    String yyyyMMdd = DateTime.Now.ToString("yyyyMMdd");

                    Common.WriteToLog("Creating ARP entry.");
                    // All values go under Uninstall\<PRODUCTKEY>. DisplayName and Publisher both
                    // take Common.PRODUCTNAME, and ProductExists later compares DisplayName with
                    // that name.
                    Common.SetRegistryValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Common.PRODUCTKEY, "DisplayName", Common.PRODUCTNAME, RegistryValueKind.String);
                    Common.SetRegistryValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Common.PRODUCTKEY, "ReleaseDate", Common.RELEASEDATE, RegistryValueKind.String);
                    Common.SetRegistryValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Common.PRODUCTKEY, "DisplayVersion", Common.PRODUCTVERSION, RegistryValueKind.String);                                      
                    Common.SetRegistryValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Common.PRODUCTKEY, "Publisher", Common.PRODUCTNAME, RegistryValueKind.String);
                    Common.SetRegistryValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Common.PRODUCTKEY, "DisplayIcon", Common.GetVariableName("IA_INSTALL_PATH") + "\\" + BrandingReferences.ICON_NAME, RegistryValueKind.String);
                    // UninstallString points to setup.exe with --remove in the folder setup is
                    // currently running from. It is stored as ExpandString, so environment
                    // references in the path are expanded by readers.
                    Common.SetRegistryValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Common.PRODUCTKEY, "UninstallString", Common.CURRENTDIR + @"\" + "setup.exe --remove", RegistryValueKind.ExpandString);
                    // NoModify and NoRepair are passed as the string "1" with DWord kind, which
                    // leaves the conversion to Common.SetRegistryValue.
                    Common.SetRegistryValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Common.PRODUCTKEY, "NoModify", "1", RegistryValueKind.DWord);
                    Common.SetRegistryValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Common.PRODUCTKEY, "NoRepair", "1", RegistryValueKind.DWord);
                    Common.SetRegistryValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Common.PRODUCTKEY, "InstallDate", yyyyMMdd, RegistryValueKind.String);
                }
                else
                {
                    string keyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath, true))
                    {
                        // The Uninstall key is opened writable and the product's subtree is
                        // deleted; with false as the second argument, a missing subkey does not
                        // throw.
                        key?.DeleteSubKeyTree(Common.PRODUCTKEY ?? "", false);
                    }
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
            }
        }
        // Redirect data received from process output stream 
        private static void OutputHandler(Object sendingProcess, DataReceivedEventArgs outLine)
        {
            // collect the strings output.
            if (outLine.Data.Length > 0)
                Common.WriteToLog("Process Output: " + outLine.Data);
        }
        /// <summary>
        /// Starts exePath with strArgs in workDir, logs each line of standard output, waits for
        /// exit and returns the exit code. Unlike Common.RunExecutable, this overload takes a
        /// working directory. Standard error is not redirected. If the exe cannot be started, the
        /// exception from Start reaches the caller.
        /// </summary>
        public static int RunExecutable(string exePath, string workDir, string strArgs)
        {
            Common.WriteToLog("Process: Initiator Product " + exePath + " " + strArgs);
            Common.WriteToLog("Process working directory: " + workDir);

            int exitCode = -1;
            // UseShellExecute must be false for RedirectStandardOutput to be allowed.
            Process proc = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true,
                    FileName = exePath,
                    Arguments = strArgs,
                    WorkingDirectory = workDir
                    }
                };

            proc.Start();

            // Standard output is read to its end before WaitForExit. Waiting first could block
            // forever once the child fills the output pipe and stalls on its next write.
            while (!proc.StandardOutput.EndOfStream)
            {
                string line = proc.StandardOutput.ReadLine();
                Common.WriteToLog("Process Output1: " + line.ToString());
            }

            proc.WaitForExit();
            // ExitCode is valid only after WaitForExit, so the initial -1 is returned only if the
            // process itself exits with -1.
            exitCode = proc.ExitCode;
            Common.WriteToLog("Process Exit Code: " + exitCode.ToString());
            return exitCode;
        }
        /// <summary>
        /// Queries the WMI Win32_Process class for the command line of the given process id.
        /// SingleOrDefault yields null when no row matches, for example when the process has
        /// already exited, and the null-conditional indexer then returns null.
        /// </summary>
        string GetCommandLine(Process process)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id))
            using (ManagementObjectCollection objects = searcher.Get())
                return objects.Cast<ManagementBaseObject>().SingleOrDefault()?["CommandLine"]?.ToString();
        }
        /// <summary>
        /// Escapes a value for use inside a double-quoted command-line argument under the usual
        /// Windows parsing rules. Backslashes before a quote are doubled and the quote gets its own
        /// backslash, so a"b becomes a\"b and a\"b becomes a\\\"b. Trailing backslashes are doubled
        /// so the closing quote stays a delimiter, turning pass\ into pass\\. Null returns "" and
        /// an empty string is returned unchanged.
        /// </summary>
        private static string EscapeQuotedArg(string value)
        {
            if (string.IsNullOrEmpty(value)) return value ?? "";
            string escaped = Regex.Replace(value, @"(\\*)""", "$1$1\\\"");
            return Regex.Replace(escaped, @"(\\+)$", "$1$1");
        }
        /// <summary>
        /// Kills, in turn on a thread-pool thread, every process found under the names python,
        /// uOPCMongoDB, itantachartsserver.exe, redis-server and redis-service. Any Python process
        /// on the machine is included, not just this product's. One try covers all the groups, so
        /// an exception from any Kill ends the sweep and later names are not visited. The error is
        /// logged, not thrown.
        /// </summary>
        public async Task KillProcesses()
        {
            await Task.Run(() =>
            {
                try
                {
                    Process[] iaProcesses = Process.GetProcessesByName("python");

                    foreach (Process p in iaProcesses)
                    {
                        p.Kill();
                    }
                    iaProcesses = Process.GetProcessesByName("uOPCMongoDB");

                    foreach (Process p in iaProcesses)
                    {
                        p.Kill();
                    }

                    iaProcesses = Process.GetProcessesByName("itantachartsserver.exe");

                    foreach (Process p in iaProcesses)
                    {
                        p.Kill();
                    }

                    iaProcesses = Process.GetProcessesByName("redis-server");
                    foreach (Process p in iaProcesses)
                    {
                        p.Kill();
                    }

                    iaProcesses = Process.GetProcessesByName("redis-service");
                    foreach (Process p in iaProcesses)
                    {
                        p.Kill();
                    }
                }
                catch (Exception e)
                {
                    Common.WriteToLog("Error : " + e.Message);
                }
            });
        }
        /// <summary>
        /// For each entry of Common.ServiceList("dynamic"), kills the product processes and then
        /// stops the service named by the key. KillProcesses runs again before every service rather
        /// than once. An exception from the list or from StopService ends the loop and is logged.
        /// </summary>
        public async Task StopServices()
        {
            string exePath = Common.WINDOWSDIR + @"\System32\sc.exe";

            try
            {

                // Only the key of each pair, the service name, is used.
                foreach (KeyValuePair<string, string> serviceInfo in Common.ServiceList("dynamic"))
                {
                    await KillProcesses();
                    await Task.Run(() =>
                    {
                        Common.StopService(serviceInfo.Key);
                    });
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
            }

        }
        /// <summary>
        /// Deletes each service named in Common.ServiceList("installed") on a thread-pool thread.
        /// The first exception ends the loop and is logged.
        /// </summary>
        public async Task DeleteServices()
        {
            string exePath = Common.WINDOWSDIR + @"\System32\sc.exe";
            await Task.Run(() =>
            {
                try
                {
                    foreach (KeyValuePair<string, string> serviceInfo in Common.ServiceList("installed"))
                    {
                        Common.DeleteService(serviceInfo.Key);
                    }
                }
                catch (Exception e)
                {
                    Common.WriteToLog("Error : " + e.Message);
                }
            });
        }
        /// <summary>
        /// Removes the installed pieces in order: services are stopped before they are deleted,
        /// then come the registry, the MSI files, the shortcuts including the desktop one, the ARP
        /// entry and finally the machine environment variables. The earlier steps look up
        /// IA_INSTALL_PATH through Common.GetVariableName, while the last step clears
        /// IA_INSTALL_PATH. Every step before the last catches its own errors, so one failure does
        /// not stop the steps after it.
        /// </summary>
        public async Task CleanupResidues()
        {
            await StopServices();
            await DeleteServices();
            await InstallRegistry("remove");
            await InstallFiles("remove");
            CreateShortcut("remove", true);
            CreateARPEntry("remove");
            CreateEnvVariables("remove");
        }

        /// <summary>
        /// For each installed service, reads its state and brings it to deletion. Stopped services
        /// are deleted. Running ones have the product processes killed, then are stopped and
        /// deleted. Start-pending ones have their INI-mapped process killed and are deleted.
        /// Disabled ones are re-enabled, with the user prompted until that works or they cancel,
        /// and then deleted. An exception ends the loop for all remaining services.
        /// </summary>
        public async Task CheckAndHandleServiceState()
        {
            try
            {
                foreach (KeyValuePair<string, string> serviceInfo in Common.ServiceList("installed"))
                {
                    string serviceName = serviceInfo.Key;
                    // GetServiceState does not throw; its errors come back as "unknown".
                    string serviceState = GetServiceState(serviceName);

                    // Only stopped, running, startpending and disabled are handled. StopPending,
                    // Paused and the "unknown" fallback all reach default and are only logged.
                    switch (serviceState.ToLower())
                    {
                        case "stopped":
                            Common.DeleteService(serviceName);
                            Common.WriteToLog($"Service {serviceName} is stopped and has been deleted.");
                            break;
                        case "running":
                            // KillProcesses kills the whole fixed set of product processes, not
                            // only this service's, before the stop request.
                            await KillProcesses();
                            Common.StopService(serviceName);
                            Common.DeleteService(serviceName);
                            Common.WriteToLog($"Service {serviceName} was running, stopped, and then deleted.");
                            break;
                        case "startpending":
                            // If no INI section has a matching service_name, no process is known
                            // and the service is left in place.
                            string processName = GetProcessNameFromIni(serviceName);
                            if (!string.IsNullOrEmpty(processName))
                            {
                                Common.KillProcess(processName);
                                // The service is deleted right after its process is killed,
                                // without a StopService call.
                                Common.DeleteService(serviceName);
                                Common.WriteToLog($"Service {serviceName} was in starting state, its process was terminated, and the service was deleted.");
                            }
                            else
                            {
                                Common.WriteToLog($"Service {serviceName} in starting state could not be mapped to a process.");
                            }
                            break;
                        case "disabled":
                            // EnableService is tried once before any prompt. If it fails, the loop
                            // keeps showing the dialog and retries EnableService after each OK.
                            bool enabled = Common.EnableService(serviceName);
                            if (!enabled)
                            {
                                // Keep prompting until service is enabled or user cancels
                                bool serviceEnabled = false;
                                while (!serviceEnabled)
                                {
                                    DialogResult result = MessageBox.Show(
                                        $"The service '{serviceName}' is disabled and could not be enabled automatically.\nPlease enable the service manually and click OK to proceed, or click Cancel to stop the operation.",
                                        "Service Disabled",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Warning);

                                    if (result == DialogResult.OK)
                                    {
                                        // Check if user has enabled the service
                                        enabled = Common.EnableService(serviceName);
                                        if (enabled)
                                        {
                                            Common.DeleteService(serviceName);
                                            Common.WriteToLog($"Service {serviceName} was manually enabled and has been deleted.");
                                            serviceEnabled = true;
                                        }
                                        else
                                        {
                                            MessageBox.Show(
                                                $"The service '{serviceName}' is still disabled. Please enable it before proceeding.",
                                                "Service Still Disabled",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                        }
                                    }
                                    else
                                    {
                                        Common.WriteToLog($"Service {serviceName} is disabled and could not be enabled. User chose to cancel the operation.");
                                        // This break leaves the while loop, not the switch, and
                                        // the service stays undeleted; the break after the loop
                                        // then ends the case.
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // When the first EnableService call succeeds, the service is
                                // deleted at once with no prompt.
                                Common.DeleteService(serviceName);
                                Common.WriteToLog($"Service {serviceName} was disabled, enabled, and then deleted.");
                            }
                            break;
                        default:
                            Common.WriteToLog($"Service {serviceName} is in an unknown state: {serviceState}.");
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error in CheckAndHandleServiceState: " + e.Message);
            }
        }

        /// <summary>
        /// Scans the sections returned by Common.GetIniData for one whose service_name equals
        /// serviceName exactly, and returns that section's process_name; the first matching section
        /// wins. Returns string.Empty when no section matches or reading fails.
        /// </summary>
        private string GetProcessNameFromIni(string serviceName)
        {
            try
            {
                var iniData = Common.GetIniData();

                foreach (var section in iniData.Sections)
                {
                    if (iniData[section.SectionName]["service_name"] == serviceName)
                    {
                        return iniData[section.SectionName]["process_name"];
                    }
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error in GetProcessNameFromIni: " + e.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns "disabled" whenever the start type is Disabled, whatever the status; otherwise
        /// it returns the status enum name. A missing service makes ServiceController throw on
        /// first property access, which becomes "unknown".
        /// </summary>
        public static string GetServiceState(string serviceName)
        {
            try
            {
                using (ServiceController sc = new ServiceController(serviceName))
                {
                    ServiceControllerStatus status = sc.Status;
                    // The enum name is returned as text, for example "Stopped" or "Running",
                    // or "disabled" for a disabled service. Callers lowercase it before comparing.
                    return sc.StartType == ServiceStartMode.Disabled ? "disabled" : status.ToString();
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error in GetServiceState: " + e.Message);
                return "unknown";
            }
        }

        /// <summary>
        /// Removes what is left after uninstall. The cache service is stopped, given three seconds,
        /// and deleted. Redis-server processes are killed. Every installed service is deleted.
        /// Finally the install directory is removed recursively. The first two steps have their own
        /// try blocks, so a failure there does not block the deletes that follow.
        /// </summary>
        public void VerifyUninstallation()
        {
            try
            {
                // Ensure ia_cache_service is stopped before deleting Redis files
                try
                {
                    string exePath = Common.WINDOWSDIR + @"\System32\sc.exe";
                    // Attempt to stop the cache service if it exists
                    Common.RunExecutable(exePath, "stop ia_cache_service");
                    Thread.Sleep(3000);
                    Common.RunExecutable(exePath, "delete ia_cache_service");
                }
                catch (Exception e)
                {
                    Common.WriteToLog("Warning while removing ia_cache_service during verification: " + e.Message);
                }

                // Force kill any redis-server processes locking files
                try
                {
                    // Errors in this step are swallowed without logging, unlike the cache-service
                    // step, which logs a warning.
                    System.Diagnostics.Process[] redisProcs = System.Diagnostics.Process.GetProcessesByName("redis-server");
                    foreach (var p in redisProcs) p.Kill();
                }
                catch { }

                // Services are deleted before the directory, so their executables are no longer
                // registered when the files go.
                foreach (KeyValuePair<string, string> serviceInfo in Common.ServiceList("installed"))
                {
                    Common.DeleteService(serviceInfo.Key);
                }
                // Directory.Exists returns false for a null path, so an unset IA_INSTALL_PATH
                // skips the delete.
                if (Directory.Exists(Common.GetVariableName("IA_INSTALL_PATH"))) Directory.Delete(Common.GetVariableName("IA_INSTALL_PATH"), true);
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
            }
        }
        /// <summary>
        /// Checks each service in Common.ServiceList("installed") against the services registered
        /// on the machine, and returns false at the first one missing after logging its name.
        /// </summary>
        public async Task<bool> VerifyInstallation()
        {
            bool returnVal = true;
            foreach (KeyValuePair<string, string> serviceInfo in Common.ServiceList("installed"))
            {
                // Names are compared with ordinal, case-sensitive equality, and
                // ServiceController.GetServices is queried again for every listed service.
                bool status = ServiceController.GetServices().Any(serviceController => serviceController.ServiceName.Equals(serviceInfo.Key));

                if (!status)
                {
                    Common.WriteToLog(serviceInfo.Key + " service is not installed.");
                    returnVal = false;
                    return returnVal;
                }
            }
            foreach (string envVar in Common.envList)
            {
                try
                {
                    string envValue = Environment.GetEnvironmentVariable(envVar, EnvironmentVariableTarget.Machine);
                    returnVal = true;
                }
                catch (ArgumentNullException)
                {
                    returnVal = false;
                    Common.WriteToLog(envVar + " environment variable is not installed.");
                    break;
                }
            }
            return returnVal;
        }
        /// <summary>
        /// Writes each pair to regKeyPath as an ExpandString value, with both the name and the
        /// value passed through License.Encrypt. A null value is encrypted as an empty string.
        /// </summary>
        public void UpdateServiceStatus(string regKeyPath, List<KeyValuePair<string, string>> ServiceDetails)
        {
            foreach (KeyValuePair<string, string> serviceInfo in ServiceDetails)
            {
                string value = serviceInfo.Value ?? "";
                // Because the key is encrypted too, the value names stored in the registry are the
                // encrypted forms of the service names.
                string key = License.Encrypt(serviceInfo.Key);
                string newVal = License.Encrypt(value);
                Common.SetRegistryValue(regKeyPath, key, newVal, RegistryValueKind.ExpandString);
            }
        }
        /// <summary>
        /// Deletes the database folder named by the DatabasePath value under SOFTWARE\&lt;short
        /// product name&gt;, on a thread-pool thread. The registry read happens before the task
        /// starts. An empty path or a missing folder skips the delete. A failed delete is logged as
        /// a warning, and the method does not throw.
        /// </summary>
        public async Task DeleteData()
        {
            Common.WriteToLog("Deleting all saved application data.");
            string databasePath = Common.GetRegistryValue(@"SOFTWARE\"+BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE, "DatabasePath");
            await Task.Run(() =>
            {
                try
                {
                    Common.WriteToLog("DB Path: "+databasePath.ToString());
                    if (!string.IsNullOrEmpty(databasePath) && Directory.Exists(databasePath))
                    {
                        try
                        {
                            // The delete is recursive and removes the whole database folder with
                            // its contents.
                            Directory.Delete(databasePath, true);
                        }
                        catch (Exception ex)
                        {
                            Common.WriteToLog($"Warning: Failed to delete database directory '{databasePath}'. {ex.Message}");
                        }
                    }
                }
                catch (Exception e)
                {
                    Common.WriteToLog("Error during data deletion: " + e.Message);
                }
            });
        }

        /// <summary>
        /// Returns DisplayVersion and ReleaseDate from the product's Uninstall entry, but only when
        /// its DisplayName equals Common.PRODUCTNAME exactly. Otherwise the dictionary is empty, so
        /// callers need ContainsKey before indexing.
        /// </summary>
        public Dictionary<string, string> GetReleaseVersonAndReleaseDate()
        { 
            Dictionary<string,string> releaseDetails = new Dictionary<string,string>();

            string keyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            string productName = Common.GetRegistryValue(keyPath + @"\" + Common.PRODUCTKEY, "DisplayName");
            string productVersion = Common.GetRegistryValue(keyPath + @"\" + Common.PRODUCTKEY, "DisplayVersion");
            string releaseDate = Common.GetRegistryValue(keyPath + @"\" + Common.PRODUCTKEY, "ReleaseDate");
            if (productName == Common.PRODUCTNAME)
            {
                releaseDetails["DisplayVersion"] = productVersion;
                releaseDetails["ReleaseDate"] = releaseDate;
            }
            return releaseDetails;
        }

        /// <summary>
        /// Uses the same exact DisplayName comparison, so it is true when CreateARPEntry's entry
        /// exists with the current PRODUCTNAME.
        /// </summary>
        public bool ProductExists()
        {
            bool exists = false;
            string keyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            string productName = Common.GetRegistryValue(keyPath + @"\" + Common.PRODUCTKEY, "DisplayName");
            if (productName == Common.PRODUCTNAME) exists = true;
            return exists;
        }

        /// <summary>
        /// Empties and stops Redis: flushall through redis-cli on REDIS_PORT, then shutdown, then a
        /// stop of ia_cache_service with a five-second wait, then a kill of any redis-server and
        /// redis-service processes still present. The flush comes first, while the server still
        /// answers. Each later step has its own try, so one failure does not skip the rest.
        /// </summary>
        public void ClearCache()
        {
            string redisPath = Common.GetVariableName("IA_REDIS_PATH");
            try
            {
                // redis-cli runs with IA_REDIS_PATH as its working directory. Only an exit code of
                // -1 adds the extra error line; RunExecutable has already logged the code itself.
                int exitCode = RunExecutable(redisPath + @"\redis-cli.exe", redisPath, $"-p {CommonVars.VariableManager.REDIS_PORT} flushall");
                if (exitCode == -1)
                    Common.WriteToLog("Error occured while deleting redis cache");
                
                // Shut down redis-server so it releases file locks during uninstall
                try 
                {
                    // shutdown goes to the same port after the flush, and any exception from it is
                    // discarded.
                    RunExecutable(redisPath + @"\redis-cli.exe", redisPath, $"-p {CommonVars.VariableManager.REDIS_PORT} shutdown");
                }
                catch { }

                // Stop the cache Windows service if installed
                try
                {
                    string exePath2 = Common.WINDOWSDIR + @"\System32\sc.exe";
                    // sc.exe is used for the stop, and the five-second wait gives the service time
                    // to stop before the kills below.
                    Common.RunExecutable(exePath2, "stop ia_cache_service");
                    Thread.Sleep(5000);
                }
                catch (Exception ex)
                {
                    Common.WriteToLog("Warning while stopping ia_cache_service: " + ex.Message);
                }
                
                // Forceful kill just in case
                try 
                {
                    var processes = System.Diagnostics.Process.GetProcessesByName("redis-server");
                    foreach (var p in processes) p.Kill();
                    processes = System.Diagnostics.Process.GetProcessesByName("redis-service");
                    foreach (var p in processes) p.Kill();
                }
                catch (Exception ex)
                {
                    Common.WriteToLog("Warning while killing redis processes: " + ex.Message);
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error while clearing cache: " + e.Message);
            }
        }

        /// <summary>
        /// Installs one service by running its installer command, after removing any existing
        /// service of that name. When processName and commandLineKey are both non-empty, an
        /// existing service's processes are first killed, matched by command line. Afterwards
        /// sc.exe sets delayed-auto start, the installer account when Install.username is set, and
        /// for IA_Webserver a dependency on Common.RABBITMQ_SVCNAME; then it starts the service.
        /// Returns true unless an exception is thrown; the results of the external commands are not
        /// checked.
        /// </summary>
        public async Task<bool> InstallService(string serviceDisplayName, string serviceName, string exePath, string args, string processName, string commandLineKey)
        {
            try
            {
                // Both capitalisations of the fixed product word in the display name are replaced
                // by Install.BRAND_NAME2. The result is used only in log messages.
                serviceDisplayName = serviceDisplayName.Replace("Jalvino", Install.BRAND_NAME2).Replace("jalvino", Install.BRAND_NAME2);
                Common.WriteToLog("Installing " + serviceDisplayName);
                await Task.Run(() =>
                 {
                     // The existence check compares service names with ordinal, case-sensitive
                     // equality.
                     bool serviceExists = ServiceController.GetServices().Any(serviceController => serviceController.ServiceName.Equals(serviceName));
                     // An existing service is removed first, then installed afresh below.
                     if (serviceExists)
                     {
                         if (processName.Length > 0 && commandLineKey.Length > 0)
                         {
                             Process[] serviceProcesses = Process.GetProcessesByName(processName);
                             foreach (Process p in serviceProcesses)
                             {
                                 // Only processes whose command line contains commandLineKey are
                                 // killed, so other instances of the same executable keep running.
                                 if (GetCommandLine(p).Contains(commandLineKey))
                                     p.Kill();
                             }
                         }
                         // Removing the existing registration lets the installer below create the
                         // name anew.
                         Common.DeleteService(serviceName);
                     }
                     {
                         // A name containing a space is wrapped in quotes for the sc.exe calls, so
                         // My Svc becomes "My Svc".
                         if (serviceName.Contains(" "))
                             serviceName = "\"" + serviceName + "\"";
                         bool serviceStatus = false;
                         // Only an exe whose base name is exactly python, compared
                         // case-sensitively, gets " install" appended to args; any other installer
                         // runs with args unchanged.
                         if (Path.GetFileNameWithoutExtension(exePath).Equals("python"))
                             serviceStatus = Common.RunExecutable(exePath, args + " install");
                         else
                             serviceStatus = Common.RunExecutable(exePath, args);
                         // The ten-second pause separates service registration from the sc.exe
                         // configuration calls.
                         Thread.Sleep(10000);
                         if (!string.IsNullOrWhiteSpace(Install.username))
                         {
                             // This comparison runs after any quoting, which leaves IA_Webserver
                             // unchanged because it has no space.
                             if (serviceName == "IA_Webserver")
                             {
                                 string webDepend = "config " + serviceName + " obj= \".\\" + EscapeQuotedArg(Install.username) + "\" password= \"" + EscapeQuotedArg(Install.password) + "\"" + " depend= " + Common.RABBITMQ_SVCNAME + " start= delayed-auto";
                                 // A single sc.exe call sets the installer account, the dependency
                                 // on Common.RABBITMQ_SVCNAME and delayed-auto start, and the
                                 // service is then started.
                                 Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "config " + serviceName + " obj= \".\\" + EscapeQuotedArg(Install.username) + "\" password= \"" + EscapeQuotedArg(Install.password) + "\"" + " depend= " + Common.RABBITMQ_SVCNAME + " start= delayed-auto");
                                 Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "start " + serviceName);
                             }
                             else
                             {
                                Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "config " + serviceName + " obj= \".\\" + EscapeQuotedArg(Install.username) + "\" password= \"" + EscapeQuotedArg(Install.password) + "\"" + " start= delayed-auto");
                                Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "start " + serviceName);
                             }
                         }
                         else
                         {
                             if (serviceName == "IA_Webserver")
                             {
                                 string webDepend = "config " + serviceName + " depend= " + Common.RABBITMQ_SVCNAME + " start= delayed-auto";
                                 // Without an installer account, the web server still gets the
                                 // dependency and delayed-auto start under its existing account.
                                 Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "config " + serviceName + " depend= " + Common.RABBITMQ_SVCNAME + " start= delayed-auto");
                                 Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "start " + serviceName);
                             }
                             else
                             {
                                Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "config " + serviceName + " start= delayed-auto");
                                Common.RunExecutable(Common.WINDOWSDIR + @"\System32\sc.exe", "start " + serviceName);
                             }
                         }
                     }
                 });
                // True is returned once the configuration and start requests have been issued.
                return true;
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : while installing " + serviceDisplayName);
                Common.WriteToLog("Error : " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes one service according to its current state, the same way as
        /// CheckAndHandleServiceState, then kills leftover processes. Task.Run with an async lambda
        /// returns a task that completes only after the inner awaits finish, so the caller's await
        /// also covers KillProcesses. Errors from the state handling are caught separately, so the
        /// process cleanup still runs.
        /// </summary>
        public async Task UninstallService(string serviceDisplayName, string serviceName, string processName, string commandLineKey)
        {
            try
            {
                await Task.Run(async () =>
                {
                    Common.WriteToLog("Deleting " + serviceDisplayName);
                    
                    // Check and handle disabled/starting/running states
                    try
                    {
                        // GetServiceState receives the name as passed in, since this method does
                        // no quoting.
                        string serviceState = GetServiceState(serviceName);
                        Common.WriteToLog($"The service '{serviceName}' is in state: {serviceState}");

                        switch (serviceState.ToLower())
                        {
                            case "stopped":
                                Common.DeleteService(serviceName);
                                Common.WriteToLog($"Service {serviceName} is stopped and has been deleted.");
                                break;
                            case "running":
                                await KillProcesses();
                                Common.StopService(serviceName);
                                Common.DeleteService(serviceName);
                                Common.WriteToLog($"Service {serviceName} was running, stopped, and then deleted.");
                                break;
                            case "startpending":
                                string associatedProcessName = GetProcessNameFromIni(serviceName);
                                if (!string.IsNullOrEmpty(associatedProcessName))
                                {
                                    Common.KillProcess(associatedProcessName);
                                    Common.DeleteService(serviceName);
                                    Common.WriteToLog($"Service {serviceName} was in starting state, its process was terminated, and the service was deleted.");
                                }
                                else
                                {
                                    Common.WriteToLog($"Service {serviceName} in starting state could not be mapped to a process.");
                                }
                                break;
                            case "disabled":
                                bool enabled = Common.EnableService(serviceName);
                                if (!enabled)
                                {
                                    bool serviceEnabled = false;
                                    while (!serviceEnabled)
                                    {
                                        DialogResult result = MessageBox.Show(
                                            $"The service '{serviceName}' is disabled and could not be enabled automatically.\nPlease enable the service manually and click OK to proceed, or click Cancel to stop the operation.",
                                            "Service Disabled",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Warning);

                                        if (result == DialogResult.OK)
                                        {
                                            enabled = Common.EnableService(serviceName);
                                            if (enabled)
                                            {
                                                Common.DeleteService(serviceName);
                                                Common.WriteToLog($"Service {serviceName} was manually enabled and has been deleted.");
                                                serviceEnabled = true;
                                            }
                                            else
                                            {
                                                MessageBox.Show(
                                                    $"The service '{serviceName}' is still disabled. Please enable it before proceeding.",
                                                    "Service Still Disabled",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                            }
                                        }
                                        else
                                        {
                                            Common.WriteToLog($"Service {serviceName} is disabled and could not be enabled. User chose to cancel the operation.");
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    Common.DeleteService(serviceName);
                                    Common.WriteToLog($"Service {serviceName} was disabled, enabled, and then deleted.");
                                }
                                break;
                            default:
                                Common.WriteToLog($"Service {serviceName} is in an unknown state: {serviceState}.");
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Common.WriteToLog($"Error handling service state for {serviceName}: " + ex.Message);
                    }
                    
                    // Fallback standard cleanup of processes if specified
                    if (processName != "NA" && commandLineKey != "NA")
                    {
                        try
                        {
                            Process[] serviceProcesses = Process.GetProcessesByName(processName);
                            foreach (Process p in serviceProcesses)
                            {
                                if (GetCommandLine(p).Contains(commandLineKey))
                                    p.Kill();
                            }
                        }
                        catch (Exception)
                        {
                            Process[] serviceProcesses = Process.GetProcessesByName(processName);
                            foreach (Process p in serviceProcesses)
                            {
                                p.Kill();
                            }
                        }
                    }
                });
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error while uninstalling " + serviceDisplayName);
                Common.WriteToLog("Error: " + e.Message);
            }
        }
        /// <summary>
        /// Deletes the rabbit_setup subkey under SOFTWARE\&lt;short product name&gt;. If
        /// ia_mqtt_connector is registered, it is then stopped, given five seconds, and started
        /// again. sc.exe is named here without a folder, so it is found through the normal search
        /// path.
        /// </summary>
        public async Task RebootMQTTConnector()
        {
            try
            {
                await Task.Run(() =>
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE, true))
                    {
                        key?.DeleteSubKeyTree("rabbit_setup", false);
                    }

                    // ia_mqtt_connector is matched by its exact service name; when it is absent,
                    // only the registry deletion happens.
                    bool mqttcheck = ServiceController.GetServices().Any(serviceController => serviceController.ServiceName.Equals("ia_mqtt_connector"));
                    if (mqttcheck)
                    {
                        string args = "stop ia_mqtt_connector";
                        Common.RunExecutable("sc.exe", args);
                        System.Threading.Thread.Sleep(5000);
                        args = "start ia_mqtt_connector";
                        Common.RunExecutable("sc.exe", args);
                    }
                });
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : While rebooting MQTT connector - " + e.Message);
            }
        }
        /// <summary>
        /// Makes sure the brand name is in the registry and stores the installer account encrypted.
        /// Then posts a login for the fixed admin user to the local web API, runs
        /// create_migrations.py and posts the same login again. The result is true if either
        /// attempt got a success status, because loginSuccessful is never reset.
        /// Install.update_configurations runs whatever the outcome.
        /// </summary>
        public async Task<bool> VerifyLogin()
        {
            // Always ensure Brand_Name is present in registry before any API calls
            try
            {
                // Brand_Name is written only when the read returns null or empty; an existing
                // value is kept.
                string currentBrandName = Common.GetRegistryValue(@"SOFTWARE\IA_Reporting\Product_Details\", "Brand_Name");
                if (string.IsNullOrEmpty(currentBrandName))
                {
                    Common.SetRegistryValue(@"SOFTWARE\IA_Reporting\Product_Details", "Brand_Name", Install.BRAND_NAME2 ?? "", RegistryValueKind.String);
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error ensuring Brand_Name in registry: " + e.Message);
            }

            // One HttpClient instance serves both login posts.
            HttpClient httpClient = new HttpClient();
            Common.WriteToLog("Verifying login...");
            Common.WriteToLog("Verifying login...");
            var loginRequest = new Dictionary<string, object>();
            bool loginSuccessful = false;
            
            // First attempt with default credentials
            loginRequest["username"] = "itantaadmin";
            // The password is encrypted with the certificate's public key before it goes into the
            // JSON body; if encryption fails, the field is an empty string.
            loginRequest["password"] = EncryptUsingCertificate("<SYSADMIN_PASSWORD>");
            // setRegValue stores the Windows account entered for the services, not the API login
            // credentials above.
            setRegValue(Install.username, Install.password);

            // content is serialized once and reused; each PostAsync builds its own StringContent
            // from it.
            string content = JsonConvert.SerializeObject(loginRequest, Formatting.Indented);

            try
            {
                // The request goes to the local machine on Common.IA_WEB_PORT. A non-success
                // status leaves loginSuccessful unchanged, and a connection error is logged
                // without stopping the method.
                HttpResponseMessage loginResponse = await httpClient.PostAsync(
                    "http://localhost:" + Common.IA_WEB_PORT + "/api/ana/v1/users/login/",
                    new StringContent(content, Encoding.UTF8, "application/json")
                );

                if (loginResponse.IsSuccessStatusCode)
                {
                    loginSuccessful = true;
                    Common.WriteToLog("Login is successful.");
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error during initial login attempt: " + e.Message);
            }

            // Whatever the login status, import Django migrations
            try
            {
                int exitCode = -1;
                string exePath = Common.GetVariableName("IA_PYTHON_PATH") + @"\python.exe";
                string workDir = Common.GetVariableName("IA_INSTALL_PATH") + @"\app-services\web_server";
                Common.WriteToLog("Importing Django migrations");
                string args = "create_migrations.py";
                // RunExecutable waits for create_migrations.py to exit, so the second login
                // attempt starts only after the script has finished.
                exitCode = RunExecutable(exePath, workDir, args);
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error during migration import: " + e.Message);
            }

            // Second login attempt
            Common.WriteToLog("Verifying login again...");
            try
            {
                HttpResponseMessage loginResponse = await httpClient.PostAsync(
                    "http://localhost:" + Common.IA_WEB_PORT + "/api/ana/v1/users/login/",
                    new StringContent(content, Encoding.UTF8, "application/json")
                );

                if (loginResponse.IsSuccessStatusCode)
                {
                    loginSuccessful = true;
                    Common.WriteToLog("Login is successful.");
                }
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error during final login attempt: " + e.Message);
            }

            // update_configurations runs after both attempts and does not affect the returned
            // value.
            Install.update_configurations();

            return loginSuccessful;
        }

        // Encrypts data with the public key of the certificate
        public static string EncryptUsingCertificate(string data)
        {
            // Loads the certificate file at Install.certFilePath, takes its first certificate,
            // encrypts the UTF-8 bytes of data with RSA using PKCS#1 v1.5 padding, and returns the
            // result as Base64. That padding limits input to the key size in bytes minus 11, so a
            // 2048-bit key accepts at most 245 bytes. Any failure, such as a missing file, an
            // empty collection, null data or input over that limit, returns "".
            try
            {
                byte[] dataBytes = Encoding.UTF8.GetBytes(data);

                // Load the public key from the certificate
                X509Certificate2Collection collection = new X509Certificate2Collection();
                collection.Import(Install.certFilePath);
                // collection[0] throws when the file holds no certificate, and the catch turns
                // that into "".
                X509Certificate2 certificate = collection[0];

                string base64String = "";

                // Encrypt the data using the public key from the certificate
                using (RSA rsa = (RSA)certificate.PublicKey.Key)
                {
                    // PKCS#1 v1.5 padding is random, so the same input encrypts to different
                    // output on each call.
                    byte[] encryptedBytes = rsa.Encrypt(dataBytes, RSAEncryptionPadding.Pkcs1);
                    base64String = Convert.ToBase64String(encryptedBytes);
                }

                return base64String;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Encrypts both arguments with the certificate and writes them under
        /// SOFTWARE\IA_Reporting\Credentials. A null argument makes EncryptUsingCertificate return
        /// "", so an empty value is stored.
        /// </summary>
        public void setRegValue(string username, string password)
        {
            string encry_username = EncryptUsingCertificate(username);
            string encry_password = EncryptUsingCertificate(password);
            // The encrypted username goes under the first value name and the encrypted password
            // under the second, both as plain strings.
            Common.SetRegistryValue(@"SOFTWARE\IA_Reporting\Credentials", "u", encry_username ?? "", RegistryValueKind.String);
            Common.SetRegistryValue(@"SOFTWARE\IA_Reporting\Credentials", "p", encry_password ?? "", RegistryValueKind.String);
        }
    }
}
