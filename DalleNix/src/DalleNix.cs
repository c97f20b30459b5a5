using CommonVars;
using IniParser;
using IniParser.Model;
using Microsoft.Win32;
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

namespace DalleNix
{
    public class DalleNix : ServiceBase
    {
        /// <summary>
        /// Name of the RabbitMQ Windows service. Service lookups compare against it with
        /// case-sensitive equality, and the constructor assigns it again from VariableManager.
        /// </summary>
        public static string RABBITMQ_SVCNAME = VariableManager.RABBIT_SVC_NAME;
        /// <summary>
        /// Returned by GetVariableName for the "WinDir" path token in service definitions.
        /// </summary>
        public static string WIN_DIR = Environment.GetEnvironmentVariable("SystemRoot");
        // Static fields/config captured on first load - may be stale
        public static string INSTALLDIR = Common.GetRegistryValue(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment\", "IA_INSTALL_PATH");
        /// <summary>
        /// Static initializers run once, in textual order, when the type is first used.
        /// InitializeVariables later fills any of these path fields that are still null from the
        /// brand's Vars registry key.
        /// </summary>
        public static string IAPYTHONPATH = Common.GetRegistryValue(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment\", "IA_PYTHON_PATH");
        /// <summary>
        /// Substituted for the IA_WEBSERVER_PATH token when ServiceHandler resolves executable
        /// paths and arguments.
        /// </summary>
        public static string IAWEBSERVERPATH = Common.GetRegistryValue(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment\", "IA_WEBSERVER_PATH");
        /// <summary>
        /// Substituted for the IA_REDIS_PATH token by GetVariableName.
        /// </summary>
        public static string IAREDISPATH = Common.GetRegistryValue(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment\", "IA_REDIS_PATH");
        /// <summary>
        /// Substituted for the IA_DBEXE_PATH token by GetVariableName.
        /// </summary>
        public static string IADBEXEPATH = Common.GetRegistryValue(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment\", "IA_DBEXE_PATH");
        /// <summary>
        /// Root for RabbitMQ, the Python folder, the log file path and the sbin working directory
        /// used by RunCommand, as well as the IA_PATH token in service definitions.
        /// </summary>
        public static string IA_PATH = Common.GetRegistryValue(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment\", "IA_PATH");


        /// <summary>
        /// Concatenated once at type load, so a later change to INSTALLDIR made by
        /// InitializeVariables does not reach this value.
        /// </summary>
        public static string BUILD_SRC_DIR = INSTALLDIR + @"\build";
        /// <summary>
        /// Brand string that decides whether ChangeBranding runs, builds event log source names and
        /// forms REGISTRYKEYPATH.
        /// </summary>
        public static string BRAND_NAME = Common.GetRegistryValue(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment\", "IA_BRAND_NAME");
        /// <summary>
        /// Root of the ExDT (license values), SVC (desired service states) and DSVC (dependency
        /// services) subkeys. It is built at type load and is not rebuilt if InitializeVariables
        /// later assigns BRAND_NAME.
        /// </summary>
        public static string REGISTRYKEYPATH = "SOFTWARE\\" + BRAND_NAME;
        // MongoDB connection
        public MongoClient dbClient;
        /// <summary>
        /// Set by InitializeMongoDBConnection. If that step fails, these fields stay null and every
        /// later query through them throws inside its caller's try block.
        /// </summary>
        public IMongoDatabase db;
        /// <summary>
        /// Read only by CheckUpdateTagsCount, which loads every document to count configured tags.
        /// </summary>
        public IMongoCollection<BsonDocument> metadatas;
        /// <summary>
        /// Holds the document with key "license_config" (License_Expired, isallowedtologin and
        /// extension fields), plus documents that carry limit_exceeded/utc/ltc and print_option.
        /// </summary>
        public IMongoCollection<BsonDocument> configurations;
        /// <summary>
        /// Assigned only by ChangeBranding. CheckDeleteLogFiles reads Properties.Settings directly,
        /// and it sees the same rebranded value because ChangeBranding saves it there.
        /// </summary>
        public static string MongoLogFileLocation;
        public static string ApacheLogFile;
        /// <summary>
        /// Source of the machine serial dictionary that getUniqueID reads, expecting an "SrNum"
        /// entry.
        /// </summary>
        private FenvoLia.ZalviDex objSrNum = new FenvoLia.ZalviDex();
        private Dictionary<String, String> SERIAL_INFO = new Dictionary<string, string>();
        /// <summary>
        /// Keeps its value between getUniqueID calls. It is overwritten only when a non-empty SrNum
        /// arrives, and replaced by the secondary number whenever it is not exactly 12 characters
        /// long.
        /// </summary>
        private string PRIMARY_SERIAL_NUMBER = "";
        private string SECONDARY_SERIAL_NUMBER = "";
        /// <summary>
        /// Filled from the output of the hostname command in VerifySystemNameAsync. It stays null
        /// until that call succeeds.
        /// </summary>
        public string systemName;
        /// <summary>
        /// Encrypted account name and password for the installed services. InstallService decrypts
        /// them once into username_dec/password_dec and passes them to sc.exe config as obj= and
        /// password=.
        /// </summary>
        public static string username = Common.GetRegistryValue(@"SOFTWARE\IA_Reporting\Credentials", "u");
        public static string username_dec;
        public static string password = Common.GetRegistryValue(@"SOFTWARE\IA_Reporting\Credentials", "p");
        public static string password_dec;
        private string UUID = "";
        public static string rabbit_svc_name = VariableManager.RABBIT_SVC_NAME;
        /// <summary>
        /// Hive-qualified path, so it is read with Registry.GetValue, which returns null when the
        /// key is absent. The "SName" value there is compared with "rabbit@" plus the host name.
        /// </summary>
        public static string REGISTRY_PATH = $@"HKEY_LOCAL_MACHINE\SOFTWARE\Ericsson\Erlang\ErlSrv\1.1\{rabbit_svc_name}";
        /// <summary>
        /// Batch script driven with stop, remove, install and start arguments through
        /// RunExecutableAsync during node renaming and plugin setup.
        /// </summary>
        public string rabbitmqServicePath = $@"{IA_PATH}\RabbitMQ\rabbitmq_server-3.12.8\sbin\rabbitmq-service.bat";
        /// <summary>
        /// Used only by DeleteService to locate sc.exe. The other sc.exe calls read WinDir from the
        /// environment at call time.
        /// </summary>
        private static string strWinDir = Environment.GetEnvironmentVariable("WinDir");
        /// <summary>
        /// Both provider and dateFormat are used by IsExpired to parse the dd-MM-yyyy expiry date
        /// independently of the machine culture.
        /// </summary>
        private CultureInfo provider = CultureInfo.InvariantCulture;
        private string dateFormat = "dd-MM-yyyy";
        private int eventId = 1;
        /// <summary>
        /// Event log writer. The constructor gives it BRAND_NAME + "ServiceStatus" as both source
        /// and log name; LogMessage uses its own fallback source.
        /// </summary>
        public System.Diagnostics.EventLog eventLog1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DalleNix"/> class.
        /// Constructor method for initializing the service controller.
        /// </summary>
        public DalleNix()
        {
            // Must run first because it creates eventLog1, which the error path of
            // InitializeMongoDBConnection and the log-file catch below both write to.
            InitializeComponent();
            // Fill in variables that were not loaded from the environment
            InitializeVariables();
            // LogMessage creates the log directory and appends to the file, so this call can
            // already create the log file before the explicit check below.
            LogMessage($"DalleNix: BRAND_NAME is {BRAND_NAME}");
            // Any value other than these three default brand spellings makes ChangeBranding
            // rewrite the saved log-file paths with BRAND_NAME. The comparison is exact, so other
            // casings also count as a different brand.
            if (BRAND_NAME != "Jalvino" &&
                BRAND_NAME != "jalvino" &&
                BRAND_NAME != "Jalvino Analytics"
           )
            {
                LogMessage($"DalleNix: Changing branding");
                ChangeBranding();
            }

            // Initialize MongoDB connection
            InitializeMongoDBConnection();

            // The event source and the custom event log share one name, derived from the brand.
            string strSvcControllerName, strSvcControllerLogName;
            // RABBITMQ_SVCNAME is re-read here so the instance sees VariableManager's current
            // value rather than only the one captured at type load.
            RABBITMQ_SVCNAME = VariableManager.RABBIT_SVC_NAME;
            try
            {
                // File.Create returns an open FileStream, and disposing it at once releases the
                // handle so the appends in LogMessage are not blocked by a sharing violation.
                if (!File.Exists(logfilePath))
                {
                    File.Create(logfilePath).Dispose();
                    LogMessage("Log file created successfully.");
                }
                LogMessage("Service manager initialized.");
            }
            catch (Exception exception)
            {
                // This writes through the eventLog1 created in InitializeComponent, before the
                // constructor replaces it with a new instance below.
                eventLog1.WriteEntry($"Exception during log file creation: {exception}");
            }
            LogMessage("Service manager initialized and timer started.");
            LogMessage("License extension feature is ready - 2-hour grace period will be enforced when license expires");
            strSvcControllerName = BRAND_NAME + "ServiceStatus";
            strSvcControllerLogName = BRAND_NAME + "ServiceStatus";
            // A fresh EventLog replaces the one from InitializeComponent, and only this instance
            // gets a Source and Log.
            eventLog1 = new System.Diagnostics.EventLog();
            // Registering a source writes to the registry and usually needs administrative rights.
            // It is done once, and later starts find the existing source.
            if (!System.Diagnostics.EventLog.SourceExists(strSvcControllerName))
            {
                // Creates the source and binds it to a custom log of the same name, so this
                // service's entries go there rather than to the Application log.
                EventLog.CreateEventSource(strSvcControllerName, strSvcControllerLogName);
            }
            eventLog1.Source = strSvcControllerName;
            eventLog1.Log = strSvcControllerLogName;
        }

        /// <summary>
        /// Represents the state of a service.
        /// </summary>
        public enum ServiceState
        {
            /// <summary>
            /// Values match the Win32 SERVICE_* current-state constants expected by
            /// SetServiceStatus in advapi32.
            /// </summary>
            SERVICE_STOPPED = 0x00000001,
            SERVICE_START_PENDING = 0x00000002,
            SERVICE_STOP_PENDING = 0x00000003,
            SERVICE_RUNNING = 0x00000004,
            SERVICE_CONTINUE_PENDING = 0x00000005,
            SERVICE_PAUSE_PENDING = 0x00000006,
            SERVICE_PAUSED = 0x00000007,
        }

        /// <summary>
        /// Represents the status of a service.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ServiceStatus
        {
            /// <summary>
            /// Field order and 32-bit sizes must match the native SERVICE_STATUS structure because
            /// it is passed by reference to SetServiceStatus. OnStart sets only dwCurrentState and
            /// dwWaitHint, and the other fields stay zero.
            /// </summary>
            public int dwServiceType;
            public ServiceState dwCurrentState;
            public int dwControlsAccepted;
            public int dwWin32ExitCode;
            public int dwServiceSpecificExitCode;
            public int dwCheckPoint;
            public int dwWaitHint;
        }

        /// <summary>
        /// Reports state directly to the Service Control Manager using the handle from
        /// ServiceBase.ServiceHandle. With SetLastError set, a failure code can be read through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool SetServiceStatus(nint handle, ref ServiceStatus serviceStatus);

        /// <summary>
        /// timer drives OnTimer, and timer2 drives CheckUpdateTagsCount. Both fire every 60 seconds
        /// from OnStart onward.
        /// </summary>
        private System.Timers.Timer timer;
        private System.Timers.Timer timer2;
        private bool exists;

        /// <summary>
        /// Retrieves the variable name based on the provided variable identifier.
        /// </summary>
        /// <param name="varName">The variable identifier.</param>
        /// <returns>The variable name.</returns>
        public string GetVariableName(string varName)
        {
            // Maps the first backslash-separated segment of an INI path to a resolved directory.
            // For example, "IA_PYTHON_PATH\python.exe" has its token replaced by IAPYTHONPATH.
            // Matching is case-sensitive, and an unknown token yields "", which leaves the
            // resolved path starting with a backslash.
            if (varName.Equals("IA_PYTHON_PATH"))
                return IAPYTHONPATH;
            else if (varName.Equals("IA_WEBSERVER_PATH"))
                return IAWEBSERVERPATH;
            else if (varName.Equals("IA_REDIS_PATH"))
                return IAREDISPATH;
            else if (varName.Equals("IA_DBEXE_PATH"))
                return IADBEXEPATH;
            else if (varName.Equals("IA_INSTALL_PATH"))
                return INSTALLDIR;
            else if (varName.Equals("IA_PATH"))
                return IA_PATH;
            else if (varName.Equals("WinDir"))
                return WIN_DIR;
            else
                return "";
        }

        /// <summary>
        /// Gets the value of a registry entry.
        /// </summary>
        /// <param name="registryKey">The registry key path.</param>
        /// <param name="regValue">The registry entry name.</param>
        /// <returns>The value of the registry entry.</returns>
        public string GetRegistryValue(string registryKey, string regValue)
        {
            // Looks in HKEY_LOCAL_MACHINE first. HKEY_CURRENT_USER is tried only when the key
            // itself is missing there, not when the key exists but lacks the value.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(registryKey);
            if (rk != null)
            {
                object value = rk.GetValue(regValue, null);
                if (value != null)
                {
                    return value.ToString();
                }
            }
            else
            {
                rk = Registry.CurrentUser.OpenSubKey(registryKey);
                if (rk != null)
                {
                    object value = rk.GetValue(regValue, null);
                    if (value != null)
                    {
                        return value.ToString();
                    }
                }
            }
            // Returns "" rather than null when nothing is found, so values read through this
            // method can safely be tested with IsNullOrEmpty.
            return "";
        }

        /// <summary>
        /// Initializes variables required for the service controller.
        /// </summary>
        public void InitializeVariables()
        {
            // Only fields still null are filled. BRAND_NAME is resolved first because the Vars key
            // path below is built from it.
            if (BRAND_NAME == null)
                BRAND_NAME = GetRegistryValue("SOFTWARE\\IA_Reporting\\Product_Details", "Brand_Name");
            // For a brand "B" this becomes "SOFTWARE\B\Vars". The lookups that follow read that
            // key, falling back to HKEY_CURRENT_USER when HKEY_LOCAL_MACHINE lacks it.
            string varsKeyPath = "SOFTWARE\\" + BRAND_NAME + "\\Vars";
            if (IAPYTHONPATH == null)
                IAPYTHONPATH = GetRegistryValue(varsKeyPath, "IA_PYTHON_PATH");
            if (IAWEBSERVERPATH == null)
                IAWEBSERVERPATH = GetRegistryValue(varsKeyPath, "IA_WEBSERVER_PATH");
            if (IAREDISPATH == null)
                IAREDISPATH = GetRegistryValue(varsKeyPath, "IA_REDIS_PATH");
            if (IADBEXEPATH == null)
                IADBEXEPATH = GetRegistryValue(varsKeyPath, "IA_DBEXE_PATH");
            if (INSTALLDIR == null)
                INSTALLDIR = GetRegistryValue(varsKeyPath, "IA_INSTALL_PATH");
            if (IA_PATH == null)
                IA_PATH = GetRegistryValue(varsKeyPath, "IA_PATH");
        }

        /// <summary>
        /// Initializes MongoDB connection and collections.
        /// </summary>
        public void InitializeMongoDBConnection()
        {
            try
            {
                // MongoClient connects lazily, so server or authentication problems usually
                // surface at the first Find or Update, not in this block. The catch mainly sees
                // connection-string errors.
                LogMessage($"Initializing MongoDB connection to port {VariableManager.DB_PORT}");
                // MongoDB connection string - adjust as needed for your environment
                string connectionString = $"mongodb://<DB_USER>:<DB_PASSWORD>@127.0.0.1:{VariableManager.DB_PORT}/analyse_db";
                // Targets the loopback interface at VariableManager.DB_PORT. The database named in
                // the URI path is also the default authentication database for the credentials.
                dbClient = new MongoClient(connectionString);
                db = dbClient.GetDatabase("analyse_db");
                // Getting a collection handle performs no I/O, and the collection is created on
                // first write if it does not exist.
                metadatas = db.GetCollection<BsonDocument>("metadatas");
                configurations = db.GetCollection<BsonDocument>("configurations");
                LogMessage("MongoDB connection initialized successfully");
            }
            catch (Exception exception)
            {
                LogMessage($"Error initializing MongoDB connection: {exception.Message}");
                // Written to both sinks. The collections stay null and later ticks fail inside
                // their own try blocks.
                eventLog1.WriteEntry($"MongoDB connection failed: {exception.Message}", EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Guards OnTimer against overlap. System.Timers.Timer raises Elapsed on the thread pool
        /// every interval whether or not the previous handler has finished.
        /// </summary>
        private bool isTimerRunning = false;

        /// <summary>
        /// Starts the timers that handle the services, log files, licence state and tag count every minute.
        /// </summary>
        /// <param name="args">Service start arguments.</param>
        protected override void OnStart(string[] args)
        {
            try
            {
                // Reports START_PENDING with a 100000 ms wait hint so the Service Control Manager
                // allows up to 100 seconds before treating the start as hung.
                ServiceStatus serviceStatus = new ServiceStatus();
                serviceStatus.dwCurrentState = ServiceState.SERVICE_START_PENDING;
                serviceStatus.dwWaitHint = 100000;
                SetServiceStatus(this.ServiceHandle, ref serviceStatus);
                eventLog1.WriteEntry($"Starting service controller.");
                LogMessage($"Starting service controller");
                LogMessage($"Starting at time {DateTime.Now} f");

                {
                    // The first tick comes one interval (60 s) after start, not immediately.
                    timer = new System.Timers.Timer();
                    timer.Interval = 60000;
                    // Elapsed is a void-returning event, so this lambda is async void. The flag is
                    // set before the await and cleared after it, which makes a tick that arrives
                    // mid-run log a skip instead of running OnTimer twice.
                    timer.Elapsed += async (sender, elapsedArgs) =>
                    {
                        if (!isTimerRunning)
                        {
                            isTimerRunning = true;
                            await OnTimer(sender, elapsedArgs);
                            isTimerRunning = false;
                        }
                        else
                        {
                            LogMessage("Timer skipped as previous execution is still running.");
                        }
                    };
                    timer.Enabled = true;
                    timer.Start();
                    // timer2 has no overlap guard, so CheckUpdateTagsCount runs on every tick even
                    // if the previous run is still working.
                    timer2 = new System.Timers.Timer();
                    timer2.Interval = 60000;
                    this.timer2.Elapsed += new System.Timers.ElapsedEventHandler(CheckUpdateTagsCount);
                    timer2.Enabled = true;
                    timer2.Start();
                    // RUNNING is reported only after both timers have been started.
                    serviceStatus.dwCurrentState = ServiceState.SERVICE_RUNNING;
                    SetServiceStatus(this.ServiceHandle, ref serviceStatus);
                }
            }

            catch (Exception ex)
            {
                // OnStart returns normally after logging, so a failure here does not reach the
                // Service Control Manager as a failed start.
                eventLog1.WriteEntry(ex.ToString());
            }
        }

        /// <summary>
        /// Only writes an entry. The timers are neither stopped nor disposed here and end with the
        /// process.
        /// </summary>
        protected override void OnStop()
        {
            eventLog1.WriteEntry($"Stopping service controller.");
        }

        /// <summary>
        /// Ensures the dependency services, cleans up log files and applies the licence state to the services.
        /// </summary>
        public async Task OnTimer(object sender, ElapsedEventArgs args)
        {
            try
            {
                // Runs in its own try so a failure in dependency services still lets log cleanup
                // and license handling run on the same tick.
                DependencyServiceHandler();
            }
            catch (Exception ex)
            {
                LogMessage($"Error while ensuring DSVC dependency services: {ex}");
            }

            try
            {
                DateTime currentTime = DateTime.Now;
                int hour = currentTime.Hour;
                string interval = Properties.Settings.Default.FileDelectionInterval;
                string mongoLogFileLocation = Properties.Settings.Default.MongoLogFileLocation;
                string mongoLogFileName = Properties.Settings.Default.MongoLogFileName;
                // The comparison is case-sensitive. "daily" runs cleanup only during hour 0 and
                // only when the active MongoDB log file exists. Since the timer fires every
                // minute, that can mean up to 60 runs in that hour; for example, a tick at 00:15
                // runs and one at 01:00 does not. Any other value, including "Daily", runs cleanup
                // on every tick.
                if (interval.Equals("daily"))
                {
                    if (hour == 0)
                    {
                        if (File.Exists(mongoLogFileLocation + "\\" + mongoLogFileName))
                            CheckDeleteLogFiles();
                    }
                }
                else
                {
                    CheckDeleteLogFiles();
                }
            }
            catch (Exception ex)
            {
                eventLog1.WriteEntry("Error in file deletion: " + ex.ToString());
                LogMessage("Error in file deletion logic: " + ex.Message);
            }

            try
            {
                // IsExpired reads the expiry date from the ExDT SysConfig registry value, so
                // "expired" here comes from the registry, not from MongoDB.
                bool licenseExpired = IsExpired();
                if (licenseExpired)
                {
                    // Upsert on key "license_config". SetOnInsert affects only a document created
                    // by this call, and an existing document keeps its other fields.
                    var expiredFilter = Builders<BsonDocument>.Filter.Eq("key", "license_config");
                    var expiredUpdate = Builders<BsonDocument>.Update.Set("License_Expired", Encrypt("true")).SetOnInsert("key", "license_config");
                    var expiredOptions = new UpdateOptions { IsUpsert = true };
                    configurations.UpdateOne(expiredFilter, expiredUpdate, expiredOptions);
                    eventLog1.WriteEntry("License expired detected. Set License_Expired=true.", EventLogEntryType.Warning);
                    LogMessage("License expired detected. Set License_Expired=true.");
                }

                // True when the 12-character machine id in the license does not match this
                // machine, or when SysConfig is missing.
                bool sysConfigDoesNotMatch = IncorrectSysConfig();
                // GetIniData decrypts the cfg file into a temporary INI. It is read here, before
                // the branch, although only the valid-license path uses it.
                IniData data = GetIniData();
                var filter = Builders<BsonDocument>.Filter.Eq("key", "license_config");
                // Read after the possible expiry upsert above, so an expired license normally
                // finds a document whose License_Expired is already "true".
                var configuration = configurations.Find(filter).FirstOrDefault();

                // The blocking branch is entered on either registry expiry or a machine mismatch.
                // The else branch runs only when both checks pass.
                if (licenseExpired || sysConfigDoesNotMatch)
                {
                    if (sysConfigDoesNotMatch)
                    {
                        eventLog1.WriteEntry("License key doesn't match with system configuration");
                    }

                    // When the license is expired, the document was just upserted, so a missing
                    // document here mostly comes from a mismatch alone. Connectors are stopped
                    // only for registry expiry, never for a mismatch alone.
                    if (configuration == null)
                    {
                        var update = Builders<BsonDocument>.Update
                            .Set("License_Expired", Encrypt("true"))
                            .Set("isallowedtologin", Encrypt("false"))
                            .SetOnInsert("key", "license_config");
                        var options = new UpdateOptions { IsUpsert = true };
                        configurations.UpdateOne(filter, update, options);
                        if (licenseExpired)
                        {
                            eventLog1.WriteEntry("License expired; stopping data logging (connector services).", EventLogEntryType.Warning);
                            StopConnectorServicesFromLcm();
                        }
                        // Returning skips ServiceHandler for this tick, so no service from the cfg
                        // file is installed or started while blocked.
                        return;
                    }

                    bool isExpired = false;
                    // The stored flag is decrypted and parsed; a decrypt or parse failure is
                    // treated as not expired.
                    if (configuration.Contains("License_Expired"))
                    {
                        try
                        {
                            string decryptedExpired = Decrypt(configuration["License_Expired"].AsString);
                            isExpired = bool.Parse(decryptedExpired);
                        }
                        catch (Exception ex)
                        {
                            LogMessage("Error decrypting License_Expired flag: " + ex.Message);
                            isExpired = false;
                        }
                    }

                    // If the stored flag is false, control leaves both ifs and the tick ends with
                    // nothing changed. For example, a machine mismatch with License_Expired stored
                    // as "false" neither blocks login nor runs ServiceHandler.
                    if (isExpired)
                    {
                        bool hasExtendedLicense = false;
                        // Both is_extended_license (decrypting to true) and an extension_start
                        // field are needed for the grace window to apply.
                        bool hasExtensionStart = configuration.Contains("extension_start");
                        if (configuration.Contains("is_extended_license"))
                        {
                            try
                            {
                                string decryptedExtended = Decrypt(configuration["is_extended_license"].AsString);
                                hasExtendedLicense = bool.Parse(decryptedExtended);
                            }
                            catch (Exception ex)
                            {
                                eventLog1.WriteEntry("Error decrypting is_extended_license flag: " + ex.Message);
                                LogMessage("Error decrypting is_extended_license flag: " + ex.Message);
                                hasExtendedLicense = false;
                            }
                        }

                        if (hasExtendedLicense && hasExtensionStart)
                        {
                            DateTime extensionStart;
                            try
                            {
                                string decryptedExtensionStart = Decrypt(configuration["extension_start"].AsString);
                                // extension_start is local time in "yyyy-MM-dd HH:mm:ss". A null
                                // format provider means the current culture is used for parsing.
                                extensionStart = DateTime.ParseExact(decryptedExtensionStart, "yyyy-MM-dd HH:mm:ss", null);
                            }
                            catch (Exception ex)
                            {
                                eventLog1.WriteEntry("Error decrypting/parsing extension_start time: " + ex.Message + " - treating as expired");
                                // Setting the start three hours back puts the window end one hour
                                // in the past, so an unreadable start counts as an ended
                                // extension.
                                extensionStart = DateTime.Now.AddHours(-3);
                            }
                            // The window is two hours long: a start of 10:00 ends at 12:00, and a
                            // tick at 12:01 blocks. Comparison uses local DateTime.Now on both
                            // sides.
                            DateTime extensionEnd = extensionStart.AddHours(2);
                            DateTime currentLocal = DateTime.Now;
                            if (currentLocal > extensionEnd)
                            {
                                // This filter matches the first document that has an
                                // isallowedtologin field, not specifically the license_config one.
                                // With upsert and no match, MongoDB inserts a new document
                                // containing only isallowedtologin, because an Exists filter
                                // contributes no fields.
                                var loginFlagFilter = Builders<BsonDocument>.Filter.Exists("isallowedtologin", true);
                                var loginFlagUpdate = Builders<BsonDocument>.Update.Set("isallowedtologin", Encrypt("false"));
                                var loginFlagOptions = new UpdateOptions { IsUpsert = true };
                                configurations.UpdateOne(loginFlagFilter, loginFlagUpdate, loginFlagOptions);
                                eventLog1.WriteEntry("Login blocked: license expired and extension period ended.");
                                // Connector services are stopped only when the registry currently
                                // reports expiry. A mismatch with a stored expired flag blocks
                                // login but leaves connectors alone.
                                if (licenseExpired)
                                {
                                    eventLog1.WriteEntry("License extension ended; stopping data logging (connector services).", EventLogEntryType.Warning);
                                    LogMessage("License extension ended; stopping connector services (data logging stopped).");
                                    StopConnectorServicesFromLcm();
                                }
                                return;
                            }
                            // Still inside the grace period
                            StartConnectorServicesFromLcm();
                            // Inside the window, connectors are started and the tick ends without
                            // ServiceHandler running.
                            return;
                        }

                        // Reached when the stored flag says expired but there is no valid
                        // extension (flag false, unreadable, or no start time).
                        if (licenseExpired)
                        {
                            eventLog1.WriteEntry("License extension not started; stopping data logging (connector services).", EventLogEntryType.Warning);
                            LogMessage("License extension not started; stopping connector services (data logging stopped).");
                            StopConnectorServicesFromLcm();
                        }
                        return;
                    }
                }
                else
                {
                    // A valid license replaces the whole document. Any is_extended_license and
                    // extension_start fields are dropped, and login is re-enabled.
                    BsonDocument replacement = new BsonDocument
                    {
                        { "key", "license_config" },
                        { "License_Expired", Encrypt("false") },
                        { "isallowedtologin", Encrypt("true") }
                    };
                    // Placing the existing _id first keeps the replacement's identity equal to the
                    // stored document's. A replacement carrying a different _id would be rejected.
                    if (configuration != null && configuration.Contains("_id"))
                    {
                        replacement.InsertAt(0, new BsonElement("_id", configuration["_id"]));
                    }
                    var replaceOptions = new ReplaceOptions { IsUpsert = true };
                    configurations.ReplaceOne(filter, replacement, replaceOptions);

                    // DependencyServiceHandler runs a second time on this path. An exception here
                    // skips the RabbitMQ check and ServiceHandler for this tick.
                    DependencyServiceHandler();
                    bool rabbitExists = ServiceController.GetServices().Any(sc => sc.ServiceName.Equals(RABBITMQ_SVCNAME));
                    if (rabbitExists)
                    {
                        ServiceController rabbitService = new ServiceController(RABBITMQ_SVCNAME);
                        // WaitForStatus without a timeout blocks this tick until RabbitMQ reports
                        // Running. The web and designer services are then restarted, and the
                        // designer restart first kills python processes whose command line
                        // contains designer.py.
                        if (rabbitService.Status.Equals(ServiceControllerStatus.Stopped))
                        {
                            rabbitService.Start();
                            rabbitService.WaitForStatus(ServiceControllerStatus.Running);
                            eventLog1.WriteEntry($"Service {RABBITMQ_SVCNAME} was stopped, and started now.");
                            eventLog1.WriteEntry($"Rebooting web service.");
                            RebootDependentSvc("IA_Webserver", "", "");
                            eventLog1.WriteEntry($"Rebooting Designer service.");
                            RebootDependentSvc("ia_designer_svc", "python", "designer.py");
                        }
                    }
                    else
                    {
                        // When the RabbitMQ service is not registered, the batch script is run
                        // with "install" and then "start". RunExecutable waits for each to exit
                        // before the next.
                        string strBatPath = IA_PATH + @"\RabbitMQ\rabbitmq_server-3.12.8\sbin\rabbitmq-service.bat";
                        string strArgs = "install";
                        RunExecutable(strBatPath, strArgs);
                        strArgs = "start";
                        RunExecutable(strBatPath, strArgs);
                    }
                    // ServiceStatusList supplies the desired ON/OFF states from the registry, and
                    // data supplies the matching service definitions from the cfg file.
                    ServiceHandler(data, ServiceStatusList());
                }
            }
            catch (Exception ex)
            {
                eventLog1.WriteEntry("Error in license/service handling: " + ex.ToString());
            }
        }

        /// <summary>
        /// Stops the connector services listed in lcm.ini and the scheduler and mailer services.
        /// </summary>
        private void StopConnectorServicesFromLcm()
        {
            try
            {
                // Connector services are the key names under [connectors] in
                // INSTALLDIR\lcm\lcm.ini. The values on those keys are not read.
                string lcmFilePath = Path.Combine(INSTALLDIR, "lcm", "lcm.ini");
                if (!File.Exists(lcmFilePath))
                {
                    LogMessage("LCM file not found at " + lcmFilePath + ". Skipping connector stop.");
                    return;
                }

                var parser = new FileIniDataParser();
                IniData lcmData = parser.ReadFile(lcmFilePath);
                // The section test ignores case, while the section is then fetched by the
                // lowercase name "connectors".
                if (!lcmData.Sections.Any(section => string.Equals(section.SectionName, "connectors", StringComparison.OrdinalIgnoreCase)))
                {
                    LogMessage("No [connectors] section in lcm.ini. Skipping connector stop.");
                    return;
                }

                SectionData connectors = lcmData.Sections.GetSectionData("connectors");
                int attempted = 0;
                int stopped = 0;
                // Services are stopped one after another, and StopService waits without a timeout
                // for each one to reach Stopped.
                foreach (KeyData key in connectors.Keys)
                {
                    string serviceName = key.KeyName;
                    attempted++;
                    try
                    {
                        // GetServices enumerates every installed service on each iteration, and
                        // the match here ignores case.
                        bool serviceExists = ServiceController.GetServices().Any(sc => sc.ServiceName.Equals(serviceName, StringComparison.OrdinalIgnoreCase));
                        if (!serviceExists)
                        {
                            LogMessage("Connector service " + serviceName + " not found.");
                            continue;
                        }
                        // StopService returns without error when the service is already stopped,
                        // so such services are still counted in "stopped".
                        StopService(serviceName);
                        LogMessage("Stopped connector service: " + serviceName);
                        stopped++;
                    }
                    catch (Exception ex)
                    {
                        LogMessage("Failed to stop connector service " + serviceName + ": " + ex.Message);
                    }
                }
                LogMessage($"Completed stopping connectors. Attempted={attempted}, Stopped={stopped}");

                // The scheduler and mailer services are stopped after the connectors, each in its
                // own try so one failure does not stop the loop.
                string[] dependentServices = new string[] { "ia_scheduler_svc", "ia_mailer_svc" };
                foreach (string dependentService in dependentServices)
                {
                    try
                    {
                        bool serviceExists = ServiceController.GetServices().Any(sc => sc.ServiceName.Equals(dependentService, StringComparison.OrdinalIgnoreCase));
                        if (!serviceExists)
                        {
                            LogMessage("Dependent service " + dependentService + " not found.");
                            continue;
                        }
                        StopService(dependentService);
                        LogMessage("Stopped dependent service: " + dependentService);
                    }
                    catch (Exception ex)
                    {
                        LogMessage("Failed to stop dependent service " + dependentService + ": " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // An unreadable lcm.ini or any failure outside the per-service try ends here, and
                // no services are stopped after that point.
                LogMessage("Error stopping connector services via lcm.ini: " + ex.Message);
            }
        }

        /// <summary>
        /// Starts the connector services listed in lcm.ini and the scheduler and mailer services.
        /// </summary>
        private void StartConnectorServicesFromLcm()
        {
            try
            {
                // Mirrors StopConnectorServicesFromLcm: it reads the same lcm.ini key names and
                // handles the same scheduler and mailer services.
                string lcmFilePath = Path.Combine(INSTALLDIR, "lcm", "lcm.ini");
                if (!File.Exists(lcmFilePath))
                {
                    LogMessage("LCM file not found at " + lcmFilePath + ". Skipping connector start.");
                    return;
                }

                var parser = new FileIniDataParser();
                IniData lcmData = parser.ReadFile(lcmFilePath);
                if (!lcmData.Sections.Any(section => string.Equals(section.SectionName, "connectors", StringComparison.OrdinalIgnoreCase)))
                {
                    LogMessage("No [connectors] section in lcm.ini. Skipping connector start.");
                    return;
                }

                SectionData connectors = lcmData.Sections.GetSectionData("connectors");
                int attempted = 0;
                int started = 0;
                int alreadyRunning = 0;
                foreach (KeyData key in connectors.Keys)
                {
                    string serviceName = key.KeyName;
                    attempted++;
                    try
                    {
                        bool serviceExists = ServiceController.GetServices().Any(sc => sc.ServiceName.Equals(serviceName, StringComparison.OrdinalIgnoreCase));
                        if (!serviceExists)
                        {
                            LogMessage("Connector service " + serviceName + " not found.");
                            continue;
                        }
                        ServiceController connectorService = new ServiceController(serviceName);
                        // Only a Stopped service is started. Paused or pending services are
                        // counted as already running.
                        if (connectorService.Status == ServiceControllerStatus.Stopped)
                        {
                            connectorService.Start();
                            // WaitForStatus with a 30-second limit throws
                            // System.ServiceProcess.TimeoutException when exceeded. That is caught
                            // per service and logged as a failure even though the service may
                            // still finish starting.
                            connectorService.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                            LogMessage("Started connector service: " + serviceName);
                            started++;
                        }
                        else
                        {
                            LogMessage("Connector service already running: " + serviceName);
                            alreadyRunning++;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMessage("Failed to start connector service " + serviceName + ": " + ex.Message);
                    }
                }
                LogMessage($"Completed starting connectors. Attempted={attempted}, Started={started}, AlreadyRunning={alreadyRunning}");

                string[] dependentServices = new string[] { "ia_scheduler_svc", "ia_mailer_svc" };
                foreach (string dependentService in dependentServices)
                {
                    try
                    {
                        bool serviceExists = ServiceController.GetServices().Any(sc => sc.ServiceName.Equals(dependentService, StringComparison.OrdinalIgnoreCase));
                        if (!serviceExists)
                        {
                            LogMessage("Dependent service " + dependentService + " not found.");
                            continue;
                        }
                        ServiceController dependentController = new ServiceController(dependentService);
                        if (dependentController.Status == ServiceControllerStatus.Stopped)
                        {
                            dependentController.Start();
                            // The same 30-second limit applies to the scheduler and mailer
                            // services.
                            dependentController.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                            LogMessage("Started dependent service: " + dependentService);
                        }
                        else
                        {
                            LogMessage("Dependent service already running: " + dependentService);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMessage("Failed to start dependent service " + dependentService + ": " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("Error starting connector services via lcm.ini: " + ex.Message);
            }
        }

        /// <summary>
        /// Logs a message to the specified log file for service monitoring and diagnostics.
        /// </summary>
        /// <param name="message">The message to be logged.</param>
        /// <remarks>
        /// This method appends the message with a timestamp to the service log file located in the installation directory.
        /// </remarks>
        public static void LogMessage(string message)
        {
            try
            {
                // Timestamps use local time in a 24-hour format. Static so it can be called from
                // the static helpers as well as from instance code.
                string timestampedMessage = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} - {message}";
                // Ensure directory exists
                string directory = Path.GetDirectoryName(logfilePath);
                // Creates the directory on demand so logging works before the constructor's file
                // check has run.
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // Each call opens, appends and closes the file, so nothing stays open between
                // messages.
                File.AppendAllText(logfilePath, timestampedMessage + Environment.NewLine);

            }
            catch (Exception ex)
            {
                // Check if source exists, if not create it
                if (!EventLog.SourceExists("DalleNix"))
                {
                    // A source named after the service in the Application log is the fallback
                    // sink. Creating it needs administrative rights, and anything thrown inside
                    // this catch reaches the caller.
                    EventLog.CreateEventSource("DalleNix", "Application");
                }
                EventLog.WriteEntry("DalleNix", $"Failed to log message: {ex}", EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Separate overlap guard for VerifySystemNameAsync, set on entry and cleared in its
        /// finally block.
        /// </summary>
        bool isRunning = false;
        async Task VerifySystemNameAsync(object sender, ElapsedEventArgs args)
        {

            if (isRunning) return;
            isRunning = true;

            // Cleared at the start of every run. It becomes true again only after a reinstall, or
            // when the names match at minute 0, so between those points it stays false.
            DalleNix.RabbitServiceRestart = false;
            try
            {
                try
                {
                    try
                    {
                        // Reading standard output to the end before WaitForExit keeps the child
                        // from blocking on a full pipe buffer.
                        Process process = new Process();
                        process.StartInfo.FileName = "hostname";
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.RedirectStandardOutput = true;
                        process.StartInfo.CreateNoWindow = true;
                        process.Start();
                        systemName = process.StandardOutput.ReadToEnd().Trim();
                        process.WaitForExit();
                    }
                    catch (Exception exception)
                    {
                        // On failure, systemName keeps its previous value (null on the first run),
                        // and the expected name below becomes "rabbit@" followed by that value.
                        LogMessage($"Error fetching sysname: {exception.Message}");
                    }
                    // RabbitMQ registers its Windows service with node name rabbit@<host>. For a
                    // host "PLANT01" the expected value is "rabbit@PLANT01".
                    string expectedSName = "rabbit@" + systemName;

                    string sName = (string)Registry.GetValue(REGISTRY_PATH, "SName", null);

                    // A missing SName value means no action. A different value, compared without
                    // case, triggers the full stop, remove, reinstall and reconfigure sequence
                    // below.
                    if (sName != null && !string.Equals(sName, expectedSName, StringComparison.OrdinalIgnoreCase))
                    {
                        LogMessage($"the system name from hostname command is {systemName}");
                        LogMessage($"the system name from registry is {sName}");

                        LogMessage($"Current system name: {systemName}, Registry value: {sName}");
                        LogMessage("System name has changed. Removing and again installing the RabbitMQ service");

                        // services.txt beside the executable lists one service name per line. A
                        // missing file throws to the outer catch and the reinstall is not
                        // attempted.
                        string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services.txt");

                        // Read all lines (service names) from the text file
                        string[] services1 = File.ReadAllLines(filePath);
                        // Every listed service is stopped before RabbitMQ is touched. A failure
                        // for one name, such as a blank line, is logged and the loop continues.
                        foreach (string serviceName in services1)
                        {
                            try
                            {
                                LogMessage($"stopping {serviceName} service");
                                StopService(serviceName);
                            }
                            catch (Exception exception)
                            {
                                LogMessage($"Error stoping service {serviceName}: {exception}");
                            }
                        }
                        // The order matters: stop, then remove the registration, then install and
                        // start it again. Each call answers the script's stop confirmation with
                        // "Y" through RunExecutable2. Thread.Sleep adds five seconds between steps
                        // and blocks the current thread.
                        await RunExecutableAsync(rabbitmqServicePath, "stop");
                        Thread.Sleep(5000);
                        await RunExecutableAsync(rabbitmqServicePath, "remove");
                        Thread.Sleep(5000);
                        await RunExecutableAsync(rabbitmqServicePath, "install");
                        Thread.Sleep(5000);
                        await RunExecutableAsync(rabbitmqServicePath, "start");
                        Thread.Sleep(5000);

                        // Reset the registry key to trigger plugin reconfiguration
                        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalvino\rabbit_setup"))
                        {
                            if (key != null)
                            {
                                key.SetValue("", "false");
                                LogMessage("Registry key set to false to trigger plugin reconfiguration.");
                            }
                        }
                        LogMessage("RabbitMQ service restarted successfully.");
                        // Restarts every service in services.txt. Then, after a six-second pause,
                        // plugin and user setup runs, followed by a login check against the local
                        // API.
                        RebootDependentServices();
                        RabbitServiceRestart = true;
                        Thread.Sleep(6000);
                        await SetupRabbitMQPluginsAndUser();
                        await VerifyLogin();
                    }
                    else
                    {
                        // When the names match, the message and the flag reset happen only on
                        // ticks at minute 0, so the log line appears at most about once an hour.
                        if (DateTime.Now.Minute == 0)
                        {
                            LogMessage("System name matches the registry. No action required.");
                            RabbitServiceRestart = true;
                        }
                    }
                }
                catch (Exception exception)
                {
                    LogMessage($"Error during system name verification: {exception}");
                }
            }
            finally
            {
                // The finally block clears the guard even when an exception escaped the inner
                // handler.
                isRunning = false;
            }
        }

        /// <summary>
        /// Moves the blocking RunExecutable2 call to the thread pool. Its success result is
        /// discarded.
        /// </summary>
        private async Task RunExecutableAsync(string filePath, string arguments)
        {
            await Task.Run(() =>
            {
                RunExecutable2(filePath, arguments);
            });
        }

        /// <summary>
        /// Reads the same services.txt as the stop loop. RebootDependentSvc is given no process
        /// name, so no processes are killed, only stop and start. Each service is followed by a
        /// five-second pause.
        /// </summary>
        private void RebootDependentServices()
        {
            LogMessage("Restarting services");

            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services.txt");

            // Read all lines (service names) from the text file
            string[] services = File.ReadAllLines(filePath);
            foreach (string serviceName in services)
            {
                LogMessage($"Restarting service {serviceName}");
                try
                {
                    RebootDependentSvc(serviceName, "", "");
                    Thread.Sleep(5000);
                    LogMessage($"Successfully restarted {serviceName}");
                }
                catch (Exception exception)
                {
                    LogMessage($"Error rebooting service {serviceName}: {exception}");
                }
            }
        }

        /// <summary>
        /// Posts the admin user name with a certificate-encrypted password to the local login
        /// endpoint on port 9197. The outcome is only logged and is not returned.
        /// </summary>
        public async Task VerifyLogin()
        {
            HttpClient httpClient = new HttpClient();
            LogMessage("Verifying login...");
            var loginRequest = new Dictionary<string, object>();
            bool loginSuccessful = false;
            loginRequest["username"] = "appadmin";
            // If certificate encryption fails, EncryptUsingCertificate returns "" and the request
            // is still sent with that empty password.
            loginRequest["password"] = EncryptUsingCertificate("<ADMIN_PASSWORD>");
            string content = JsonConvert.SerializeObject(loginRequest, Newtonsoft.Json.Formatting.Indented);
            try
            {
                var loginResponse = await httpClient.PostAsync("http://localhost:9197/api/ana/v1/users/login/",
                    new StringContent(content, Encoding.UTF8, "application/json"));
                // HttpResponseMessage.ToString includes the status code and headers, so the log
                // holds more than just success or failure.
                LogMessage($"the login response is {loginResponse}");
                if (loginResponse.IsSuccessStatusCode)
                {
                    loginSuccessful = true;
                    LogMessage("Login is successful.");
                }
                else
                {
                    LogMessage("The login failed");
                }
            }
            catch (Exception exception)
            {
                LogMessage($"Error during verifying login: {exception}");
            }
        }
        private async Task SetupRabbitMQPluginsAndUser()
        {
            try
            {
                LogMessage("Starting SetupRabbitMQPluginsAndUser");
                // Check if configuration has already been performed
                bool configured = false;
                try
                {
                    // Registry.GetValue returns null when the key is missing. A non-string value
                    // makes the cast throw, which the catch below treats like a missing key.
                    string value = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Jalvino\rabbit_setup", "", null);
                    LogMessage("Registry value for rabbit_setup: " + value);
                    // Only the exact string "true" counts as configured. Null, "false" or anything
                    // else leads to a full setup.
                    if (value == "true")
                    {
                        configured = true;
                        LogMessage("RabbitMQ already configured. Skipping setup.");
                    }
                    else
                    {
                        LogMessage("RabbitMQ not configured yet. Proceeding with setup.");
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("Registry key not found or error: " + ex.Message);
                    // If the key doesn't exist, proceed with configuration
                }

                if (!configured)
                {
                    // rabbitmqPath is only logged. RunCommand sets the same sbin folder as its own
                    // working directory.
                    string rabbitmqPath = Path.Combine(IA_PATH, "RabbitMQ", "rabbitmq_server-3.12.8", "sbin");
                    LogMessage("RabbitMQ path: " + rabbitmqPath);
                    // Enable the management plugin
                    LogMessage("Enabling rabbitmq_management plugin...");
                    // The management plugin provides the HTTP API polled and called below, so it
                    // must be enabled before the restart.
                    RunCommand("rabbitmq-plugins enable rabbitmq_management");
                    // Enable mqtt plugin
                    LogMessage("Enabling rabbitmq_mqtt plugin...");
                    RunCommand("rabbitmq-plugins enable rabbitmq_mqtt");
                    // Restart RabbitMQ service to apply plugin changes
                    LogMessage("Restarting RabbitMQ service to apply plugin changes...");
                    // The plugin changes take effect only after a restart, done here with the
                    // batch script's stop and start and a three-second gap.
                    await RunExecutableAsync(rabbitmqServicePath, "stop");
                    Thread.Sleep(3000);
                    await RunExecutableAsync(rabbitmqServicePath, "start");
                    // Wait for RabbitMQ to fully start up and initialize system users
                    LogMessage("Waiting for RabbitMQ service to fully start...");

                    // Monitor management plugin to check if RabbitMQ is ready
                    bool rabbitMqReady = false;
                    // Polls /api/overview with guest credentials up to five times, one second
                    // apart. Each request can also wait for HttpClient's default 100-second
                    // timeout.
                    int maxAttempts = 5;
                    int attempt = 0;

                    while (!rabbitMqReady && attempt < maxAttempts)
                    {
                        try
                        {
                            // Check if the management plugin is accessible
                            using (HttpClient httpClient = new HttpClient())
                            {
                                string authValue = Convert.ToBase64String(Encoding.ASCII.GetBytes("guest:guest"));
                                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authValue);
                                var response = await httpClient.GetAsync($"http://localhost:{VariableManager.RABBIT_MGMT_PORT}/api/overview");
                                if (response.IsSuccessStatusCode)
                                {
                                    rabbitMqReady = true;
                                    break;
                                }
                            }
                        }
                        catch
                        {
                            // Management plugin not ready yet
                        }

                        // Success breaks out before this counter and the warning, so readiness on
                        // the third attempt leaves two warning lines in the log.
                        attempt++;

                        LogMessage("RabbitMQ Management API is not accessible. Please ensure RabbitMQ is running and the management plugin is enabled.");
                        Thread.Sleep(1000);
                    }

                    // Setup continues even when the API never answered. CreateMqttUserViaApi then
                    // fails its own connectivity test and leaves mqttUserReady false.
                    if (!rabbitMqReady)
                    {
                        LogMessage("RabbitMQ is still not accessible after several attempts. Continuing with user creation anyway.");
                    }

                    // Try to create the MQTT user via API
                    LogMessage("About to call CreateMqttUserViaApi...");
                    await CreateMqttUserViaApi();
                    LogMessage("Returned from CreateMqttUserViaApi.");
                    // Returning without writing "true" means the next call runs the whole setup
                    // again.
                    if (!mqttUserReady)
                    {
                        LogMessage("MQTT user or permissions were not created. RabbitMQ is not marked as configured.");
                        return;
                    }
                    // Create a registry key to mark that RabbitMQ has been configured
                    LogMessage("Creating registry key to mark RabbitMQ as configured...");
                    // CreateSubKey opens the key or creates it, and SetValue with an empty name
                    // writes the key's default value that the check above reads.
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalvino\rabbit_setup"))
                    {
                        if (key != null)
                        {
                            key.SetValue("", "true");
                            LogMessage("Registry key created and set to true.");
                        }
                        else
                        {
                            LogMessage("Failed to create registry key.");
                        }
                    }
                }
                else
                {
                    LogMessage("SetupRabbitMQPluginsAndUser: Configuration already present, nothing to do.");
                }
            }

            catch (Exception ex)
            {
                LogMessage("Error in SetupRabbitMQPluginsAndUser: " + ex.Message);

            }
        }
        /// <summary>
        /// Runs the command through cmd.exe /c in RabbitMQ's sbin folder, so bare script names like
        /// rabbitmq-plugins resolve there.
        /// </summary>
        private void RunCommand(string command)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/c " + command,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WorkingDirectory = IA_PATH + @"\RabbitMQ\rabbitmq_server-3.12.8\sbin"
                };

                // ERLANG_HOME is set only in the child's environment, so the RabbitMQ scripts can
                // find the Erlang runtime under IA_PATH without changing the machine's variables.
                string erlangHome = IA_PATH + @"\Erlang OTP";
                psi.EnvironmentVariables["ERLANG_HOME"] = erlangHome;
                using (Process process = Process.Start(psi))
                {
                    if (process != null)
                    {
                        // Both streams are read to the end before WaitForExit. The exit code is
                        // never read, and any text on standard error is logged as an error even
                        // when the command succeeded.
                        string output = process.StandardOutput.ReadToEnd();
                        string error = process.StandardError.ReadToEnd();
                        string result = output + error;
                        LogMessage($"For the Command : {command} Output is : {result}");
                        process.WaitForExit();
                        if (!string.IsNullOrEmpty(error))
                        {
                            LogMessage($"Error executing {command}: " + error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage($"Exception running command {command}: " + ex.Message);
            }
        }

        /// <summary>
        /// Set false at the start of CreateMqttUserViaApi and true only after the permissions PUT
        /// succeeds. SetupRabbitMQPluginsAndUser reads it right after that call.
        /// </summary>
        private bool mqttUserReady;

        private async Task CreateMqttUserViaApi()
        {
            // Cleared first so every early return below leaves the flag false.
            mqttUserReady = false;
            // RabbitMQ Management API settings
            string baseUrl = $"http://localhost:{VariableManager.RABBIT_MGMT_PORT}/api";

            LogMessage("[START] CreateMqttUserViaApi method started");
            using (var httpClient = new HttpClient())
            {
                // Each request gets 30 seconds. A timeout surfaces as TaskCanceledException, which
                // has its own catch below.
                httpClient.Timeout = TimeSpan.FromSeconds(30);
                LogMessage("[STEP] HttpClient created and timeout set");

                // Setup authentication (default guest:guest for new installations)
                string authValue = Convert.ToBase64String(Encoding.ASCII.GetBytes("guest:guest"));
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authValue);
                LogMessage("[STEP] Basic authentication header set");

                try
                {
                    // Check if we can connect to the API first
                    LogMessage("[STEP] Testing RabbitMQ Management API connectivity...");
                    // Checks the management API before any change. A failure here returns with
                    // nothing created.
                    HttpResponseMessage testResponse = await httpClient.GetAsync($"{baseUrl}/overview");
                    LogMessage($"[STEP] API test response status: {testResponse.StatusCode}");

                    if (!testResponse.IsSuccessStatusCode)
                    {
                        LogMessage($"[ERROR] Failed to connect to Management API. Status: {testResponse.StatusCode}");
                        string errorContent = await testResponse.Content.ReadAsStringAsync();
                        LogMessage($"[ERROR] Error details: {errorContent}");
                        return;
                    }

                    LogMessage("[STEP] Successfully connected to RabbitMQ Management API.");

                    // Create MQTT user via API
                    LogMessage("[STEP] Creating MQTT user via Management API...");
                    // PUT on /users/mqtt creates the user or replaces an existing one with the
                    // same name, so repeated setup runs do not fail on an existing user.
                    var userPayload = new
                    {
                        password = "<MQTT_USER_PASSWORD>",
                        tags = "administrator"
                    };
                    var userJson = Newtonsoft.Json.JsonConvert.SerializeObject(userPayload);
                    var userContent = new StringContent(userJson, Encoding.UTF8, "application/json");

                    LogMessage("[STEP] Sending PUT request to create user...");
                    // The user is created first because the permissions call below refers to it.
                    HttpResponseMessage userResponse = await httpClient.PutAsync($"{baseUrl}/users/mqtt", userContent);
                    LogMessage($"[STEP] User creation response status: {userResponse.StatusCode}");

                    if (userResponse.IsSuccessStatusCode)
                    {
                        LogMessage("[STEP] MQTT user created successfully.");
                    }
                    else
                    {
                        string errorContent = await userResponse.Content.ReadAsStringAsync();
                        LogMessage($"[ERROR] Failed to create MQTT user. Status: {userResponse.StatusCode}, Error: {errorContent}");
                        return;
                    }

                    // Set permissions for MQTT user
                    LogMessage("[STEP] Setting permissions for MQTT user...");
                    // ".*" is a regular expression matching every resource name, granting
                    // configure, write and read on all resources.
                    var permissionsPayload = new
                    {
                        configure = ".*",
                        write = ".*",
                        read = ".*"
                    };
                    var permissionsJson = Newtonsoft.Json.JsonConvert.SerializeObject(permissionsPayload);
                    LogMessage($"[STEP] Permissions payload: {permissionsJson}");

                    var permissionsContent = new StringContent(permissionsJson, Encoding.UTF8, "application/json");

                    LogMessage("[STEP] Sending PUT request to set permissions...");
                    // %2F is the URL-encoded "/", the default virtual host, so the permissions
                    // apply to vhost "/" for user mqtt.
                    HttpResponseMessage permissionsResponse = await httpClient.PutAsync($"{baseUrl}/permissions/%2F/mqtt", permissionsContent);
                    LogMessage($"[STEP] Permissions response status: {permissionsResponse.StatusCode}");

                    if (permissionsResponse.IsSuccessStatusCode)
                    {
                        LogMessage("[STEP] MQTT user permissions set successfully.");
                        // The flag is set once permissions succeed. The verification GET below
                        // only logs, and its failure does not clear the flag.
                        mqttUserReady = true;
                    }
                    else
                    {
                        string errorContent = await permissionsResponse.Content.ReadAsStringAsync();
                        LogMessage($"[ERROR] Failed to set MQTT user permissions. Status: {permissionsResponse.StatusCode}, Error: {errorContent}");
                        return;
                    }

                    // Verify user was created
                    LogMessage("[STEP] Verifying MQTT user creation...");
                    HttpResponseMessage verifyResponse = await httpClient.GetAsync($"{baseUrl}/users/mqtt");
                    LogMessage($"[STEP] Verification response status: {verifyResponse.StatusCode}");

                    if (verifyResponse.IsSuccessStatusCode)
                    {
                        string userInfo = await verifyResponse.Content.ReadAsStringAsync();
                        LogMessage("[STEP] MQTT user verification successful.");
                    }
                    else
                    {
                        LogMessage($"[ERROR] Failed to verify MQTT user. Status: {verifyResponse.StatusCode}");
                    }

                    LogMessage("[END] CreateMqttUserViaApi method completed successfully");
                }
                catch (HttpRequestException httpEx)
                {
                    LogMessage($"[EXCEPTION] HTTP request failed: {httpEx.Message}");
                    LogMessage($"[EXCEPTION] Stack trace: {httpEx.StackTrace}");
                }
                catch (TaskCanceledException timeoutEx)
                {
                    LogMessage($"[EXCEPTION] Request timeout: {timeoutEx.Message}");
                    LogMessage($"[EXCEPTION] Stack trace: {timeoutEx.StackTrace}");
                }
                catch (Exception ex)
                {
                    LogMessage($"[EXCEPTION] Unexpected error during API operations: {ex.Message}");
                    LogMessage($"[EXCEPTION] Stack trace: {ex.StackTrace}");
                }
            }
        }
        /// <summary>
        /// Encrypts with the public key of the first certificate in the file at the CertFilePath
        /// setting and returns Base64 text. Any failure, such as a missing file or oversized input,
        /// returns "".
        /// </summary>
        public static string EncryptUsingCertificate(string data)
        {
            try
            {
                // Convert the input string to a byte array
                byte[] plaintextBytes = Encoding.UTF8.GetBytes(data);
                X509Certificate2Collection certificateCollection = new X509Certificate2Collection();
                // Import loads every certificate in the file, and only the first one is used.
                certificateCollection.Import(Properties.Settings.Default.CertFilePath);
                X509Certificate2 certificate = certificateCollection[0];
                // Set the encoding to base64 String and Encrypt the plain text
                string encryptedString = "";
                using (RSA rsa = (RSA)certificate.PublicKey.Key)
                {
                    // PKCS#1 v1.5 padding limits the plaintext to the key size minus 11 bytes; a
                    // 2048-bit key accepts at most 245 bytes.
                    byte[] encryptedData = rsa.Encrypt(plaintextBytes, RSAEncryptionPadding.Pkcs1);
                    // Convert the encrypted data to a base64-encoded string
                    encryptedString = Convert.ToBase64String(encryptedData);
                }

                return encryptedString;
            }
            catch (Exception)
            {
                return "";
            }
        }
        private void CheckDeleteLogFiles()
        {
            try
            {
                // The setting is multiplied by 1048576 and compared with FileInfo.Length, so the
                // threshold is a byte count; "5" gives 5242880 bytes.
                float maxFileSizeKB = float.Parse(Properties.Settings.Default.FileSizeInMB) * 1048576;
                string targetDirectory = Properties.Settings.Default.MongoLogFileLocation;
                string filePattern = Properties.Settings.Default.MongoLogFileName;

                DirectoryInfo dirInfo = new DirectoryInfo(targetDirectory);
                // The pattern matches every file whose name starts with the base name, except the
                // base name itself. With base "app.log", "app.log.1" and "app.log.2" are deleted
                // whatever their size.
                FileInfo[] files = dirInfo.GetFiles(filePattern + "*").Where(f => !f.Name.Equals(filePattern, StringComparison.OrdinalIgnoreCase)).ToArray();

                foreach (FileInfo file in files)
                {
                    file.Delete();
                    eventLog1.WriteEntry("Backup Log File Deleted: " + file.FullName);
                }

                // The active log file is deleted only when it is larger than the threshold.
                string filePath = targetDirectory + @"\" + filePattern;
                if (File.Exists(filePath))
                {
                    FileInfo fileInfo = new FileInfo(filePath);
                    long fileSize = fileInfo.Length;
                    if (fileSize > maxFileSizeKB)
                    {
                        File.Delete(filePath);
                        eventLog1.WriteEntry("Log File Deleted: " + fileInfo.FullName);
                    }
                }

                // The ApacheLogFile setting is a full path and is checked against the same
                // threshold.
                if (File.Exists(Properties.Settings.Default.ApacheLogFile))
                {
                    FileInfo fileInfo = new FileInfo(Properties.Settings.Default.ApacheLogFile);
                    long fileSize = fileInfo.Length;
                    if (fileSize > maxFileSizeKB)
                    {
                        eventLog1.WriteEntry("Log File Deleted: " + fileInfo.FullName);
                        File.Delete(Properties.Settings.Default.ApacheLogFile);
                    }
                }
            }
            catch (Exception ee)
            {
                // A missing directory or a locked file throws here, and the remaining deletions
                // are skipped until the next run.
                eventLog1.WriteEntry("Log File Deletion Error: " + ee.Message);
            }
        }
        /// <summary>
        /// Empty override; resuming the service does no work here.
        /// </summary>
        protected override void OnContinue()
        {
        }

        /// <summary>
        /// Converts a value to its corresponding character in the base 36 system.
        /// </summary>
        /// <param name="num">The value to convert.</param>
        /// <returns>The character representation of the value in the base 36 system.</returns>
        private static char reVal(long num)
        {
            // Digits 0–9 map to '0'–'9' and 10–35 map to 'A'–'Z', so 10 gives 'A' and 35 gives
            // 'Z'. Callers pass remainders smaller than the base.
            if (num >= 0 && num <= 9)
                return (char)(num + '0');
            else
                return (char)(num - 10 + 'A');
        }

        /// <summary>
        /// Converts a decimal number to its representation in a specified base.
        /// </summary>
        /// <param name="input">The decimal number to convert.</param>
        /// <param name="toBase">The base to convert to.</param>
        /// <returns>The representation of the number in the specified base.</returns>
        public string ConvertDecimalToBase(long input, long toBase)
        {
            // Builds digits least significant first by repeated remainder and division, then
            // reverses them. For example, 99 in base 36 gives 99 % 36 = 27 → 'R', then 2 → '2',
            // reversed to "2R". An input of 0 or below returns "".
            string result = "";
            while (input > 0)
            {
                result += reVal(input % toBase);
                input /= toBase;
            }

            char[] array = result.ToCharArray();
            Array.Reverse(array);
            return new string(array);
        }

        /// <summary>
        /// Checks the result of an operation and updates the tags count.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The event arguments.</param>
        private void CheckUpdateTagsCount(object sender, ElapsedEventArgs args)
        {
            int maximumAllowedTags = 0;

            // An empty MaxTagsLim registry value leaves the limit at 0. Otherwise the decrypted
            // text after its first 12 characters is parsed as an integer, and a parse failure
            // throws out of the handler.
            string printStr = GetRegistryValue(REGISTRYKEYPATH + "\\ExDT", "MaxTagsLim");
            if (!string.IsNullOrEmpty(printStr))
            {
                maximumAllowedTags = int.Parse(Decrypt(printStr).Substring(12));
            }
            // MongoDB query to get all metadata
            var filter = new BsonDocument();
            // An empty filter loads every metadata document. The projection leaves out _id.
            var dvsList = metadatas.Find(filter).Project("{_id: 0}").ToList();

            int sum = 0;
            // Dictionary: type -> connection -> set of tags
            var tagsByTypeAndConnection = new Dictionary<string, Dictionary<string, HashSet<string>>>();

            foreach (var dvs in dvsList)
            {
                if (dvs.Contains("dstype"))
                {
                    // dstype is lowercased before comparison. The first list names source types
                    // whose documents are not counted at all.
                    string commands = dvs["dstype"].ToString().ToLower();
                    if (commands.Equals("demo") || commands.Equals("jalvino_internal") || commands.Equals("namespace") || commands.Equals("workflow") || commands.Equals("namespace_output") || commands.Equals("joins"))
                        continue;
                    // For these source types, tags are collected in sets keyed by type and
                    // connection, so the same tag name twice on one connection counts once. The
                    // same name on two connections counts twice.
                    if (commands.Equals("opc_ua") || commands.Equals("opc-ua") || commands.Equals("wincc-sql") || commands.Equals("tia-rdb") || commands.Equals("sql"))
                    {
                        // Requires conf.columninfo to render as a JSON array. A document with
                        // dstype but without conf throws and ends this run before any update is
                        // written.
                        var connectionColumns = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(dvs["conf"]["columninfo"].ToString());
                        foreach (var column in connectionColumns)
                        {
                            if (column.ContainsKey("license_type"))
                            {
                                var licenseType = column["license_type"].ToString().ToLower();
                                if (licenseType.Equals("jalvino_internal"))
                                {
                                    continue;
                                }
                            }

                            // Missing names fall back to fixed defaults. All unnamed columns on
                            // one connection therefore collapse into a single counted tag.
                            string connectionName = column.ContainsKey("connection_name") ? column["connection_name"].ToString() : "default_connection";
                            string tagName = column.ContainsKey("name") ? column["name"].ToString() : "default_tag";

                            if (!tagsByTypeAndConnection.ContainsKey(commands))
                            {
                                tagsByTypeAndConnection[commands] = new Dictionary<string, HashSet<string>>();
                            }

                            if (!tagsByTypeAndConnection[commands].ContainsKey(connectionName))
                            {
                                tagsByTypeAndConnection[commands][connectionName] = new HashSet<string>();
                            }
                            tagsByTypeAndConnection[commands][connectionName].Add(tagName);
                        }
                    }
                    else
                    {
                        // Count tags for other connection types
                        var columnInfo = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(dvs["conf"]["columninfo"].ToString());
                        // For all other source types every column counts separately, with no
                        // de-duplication. Only columns whose license_type is the internal value
                        // are excluded.
                        foreach (var column in columnInfo)
                        {
                            if (column.ContainsKey("license_type"))
                            {
                                var licenseType = column["license_type"].ToString().ToLower();
                                if (!licenseType.Equals("jalvino_internal"))
                                {
                                    sum++;
                                }
                            }
                            else
                            {
                                sum++; // Count tags without license_type (Demo connector etc.)
                            }
                        }
                    }
                }
            }

            // Count unique tags
            foreach (var typeEntry in tagsByTypeAndConnection)
            {
                foreach (var connectionEntry in typeEntry.Value)
                {
                    sum = sum + connectionEntry.Value.Count;
                }
            }

            // A limit of exactly 1 always counts as within limit. A limit of 0 (no registry value)
            // counts as within only when the sum is also 0.
            if (maximumAllowedTags >= sum || maximumAllowedTags == 1)
            {
                Random rnd = new Random();
                // Random.Next excludes its upper bound. Within limit the value is 1–99, which
                // encodes as "1" through "2R", and over limit it is 100–199, encoded "2S" through
                // "5J". The stored string's range is therefore what tells the two cases apart.
                long x = rnd.Next(1, 100);
                string encryptedVariable = ConvertDecimalToBase(x, 36);
                // Update the license config
                var filterMongo = Builders<BsonDocument>.Filter.Exists("limit_exceeded", true);
                var updateMongo = Builders<BsonDocument>.Update.Set("limit_exceeded", encryptedVariable).Set("utc", sum).Set("ltc", maximumAllowedTags);
                configurations.UpdateOne(filterMongo, updateMongo);
            }
            else
            {
                Random rnd = new Random();
                long x = rnd.Next(100, 200);
                string encryptedVariable = ConvertDecimalToBase(x, 36);
                // Update the license config
                var filterMongo = Builders<BsonDocument>.Filter.Exists("limit_exceeded", true);
                var updateMongo = Builders<BsonDocument>.Update.Set("limit_exceeded", encryptedVariable).Set("utc", sum).Set("ltc", maximumAllowedTags);
                configurations.UpdateOne(filterMongo, updateMongo);
            }

            // Written with event id 500 on every tick, in both branches.
            eventLog1.WriteEntry("Licensed Tags Count : " + maximumAllowedTags.ToString() + "\nConfigured Tags Count : " + sum.ToString(), EventLogEntryType.Information, 500);

            string printOption = GetRegistryValue(REGISTRYKEYPATH + "\\ExDT", "printOption");
            // The decrypted printOption registry value is mirrored into MongoDB below.
            printOption = Decrypt(printOption);

            var filterPrintOption = Builders<BsonDocument>.Filter.Exists("print_option", true);
            var existingConfig = configurations.Find(filterPrintOption).FirstOrDefault();
            // Skips the write when the stored value already matches, so an unchanged option causes
            // only a read.
            if (existingConfig != null && existingConfig.Contains("print_option"))
            {
                string currentPrintOption = existingConfig["print_option"].AsString;
                if (currentPrintOption == printOption)
                {
                    return; // No need to update if value is the same
                }
            }

            // MongoDB upsert - update or create print option
            var update = Builders<BsonDocument>.Update.Set("print_option", printOption);
            // Upsert with an Exists filter: if no document has print_option, a new document
            // holding only print_option is inserted.
            var options = new UpdateOptions { IsUpsert = true };
            configurations.UpdateOne(filterPrintOption, update, options);
        }

        private void PrintOptionCheck(object sender, ElapsedEventArgs args)
        {
            string printStr;
            string printOption;
            printStr = GetRegistryValue(REGISTRYKEYPATH + "\\ExDT", "printOption");
            printOption = Decrypt(printStr);
        }

        private bool IsExpired()
        {
            // Read the licence expiry date
            string printStr = GetRegistryValue(REGISTRYKEYPATH + "\\ExDT", "SysConfig");
            // A missing SysConfig value counts as not expired here, while IncorrectSysConfig
            // treats the same absence as a mismatch.
            if (string.IsNullOrEmpty(printStr)) return false;
            else
            {
                // The decrypted text holds a 12-character machine id followed by the expiry date
                // in dd-MM-yyyy format. A value that does not parse throws here, before the year
                // correction, to OnTimer's catch.
                string expiryDate = Decrypt(printStr).Substring(12);
                DateTime dtstart = DateTime.ParseExact(expiryDate, dateFormat, provider);

                // Correct any obviously bogus years (1900s) just in case
                if (expiryDate.Length >= 10)
                {
                    // A year beginning with "19" is rewritten to "20", so dd-MM-19yy is parsed
                    // again as dd-MM-20yy. A failed reparse keeps the first result.
                    string yearPart = expiryDate.Substring(expiryDate.Length - 4);
                    if (yearPart.StartsWith("19"))
                    {
                        string corrected = expiryDate.Substring(0, expiryDate.Length - 4) + "20" + yearPart.Substring(2);
                        try
                        {
                            dtstart = DateTime.ParseExact(corrected, dateFormat, provider);
                        }
                        catch { }
                    }
                }

                // Formatting today and parsing it back drops the time of day. Expiry therefore
                // needs today to be strictly after the expiry date, and the expiry day itself
                // still counts as valid.
                DateTime dtEnd = DateTime.ParseExact(DateTime.Now.ToString(dateFormat), dateFormat, provider);
                if (dtEnd > dtstart)
                {
                    return true;
                }
                else
                    return false;
            }
        }

        // check whether the registry value is right or it is modified (01-06-2020)
        public bool IncorrectSysConfig()
        {
            // A missing SysConfig value is a mismatch. Otherwise the first 12 characters of the
            // decrypted value must equal either the primary or the secondary machine id.
            string printStr = GetRegistryValue(REGISTRYKEYPATH + "\\ExDT", "SysConfig");
            if (string.IsNullOrEmpty(printStr)) 
                return true;
            else
            {
                // A decrypted value shorter than 12 characters makes Substring throw, and the
                // exception reaches OnTimer's catch.
                string sysConfigNo = Decrypt(printStr).Substring(0, 12);
                {
                    if (sysConfigNo.Equals(getUniqueID()) || sysConfigNo.Equals(getSecondarySerialNumber()))
                        return false;
                    else
                    {
                        // Written with event id 404 each time the check fails, which can be every
                        // tick.
                        eventLog1.WriteEntry("System configuration doesn't match with license key", EventLogEntryType.Information, 404);
                        return true;
                    }
                }
            }
        }
        /// <summary>
        /// Only Running or StartPending services are stopped, so a paused service is left as is.
        /// WaitForStatus has no timeout. Exceptions, such as for an unknown service, are rethrown
        /// to the caller.
        /// </summary>
        static void StopService(string strService)
        {
            try
            {
                ServiceController sc = new ServiceController(strService);
                if (sc.Status.Equals(ServiceControllerStatus.Running) ||
               sc.Status.Equals(ServiceControllerStatus.StartPending))
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped);
                    LogMessage($"Stopped {strService} service");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs "sc.exe delete" only when the service is Stopped or StopPending; otherwise it does
        /// nothing. Errors propagate to the caller.
        /// </summary>
        static void DeleteService(string strSVC)
        {
            try
            {
                ServiceController sc = null;
                sc = new ServiceController(strSVC);
                if (sc.Status.Equals(ServiceControllerStatus.Stopped) ||
               sc.Status.Equals(ServiceControllerStatus.StopPending))
                {
                    RunExecutable(strWinDir + @"\System32\sc.exe", "delete " + strSVC);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Starts the program hidden and blocks with no timeout until it exits. The exit code is
        /// read but not returned, so callers cannot see failures.
        /// </summary>
        public static void RunExecutable(string strFilePath, string strArgs)
        {
            int exitCode;
            ProcessStartInfo ProcessInfo;
            Process Process;
            ProcessInfo = new ProcessStartInfo();
            ProcessInfo.WindowStyle = ProcessWindowStyle.Hidden;
            ProcessInfo.CreateNoWindow = true;
            ProcessInfo.FileName = strFilePath;
            ProcessInfo.Arguments = strArgs;
            Process = Process.Start(ProcessInfo);
            Process.WaitForExit();
            exitCode = Process.ExitCode;
            Process.Close();
        }

        /// <summary>
        /// Unlike RunExecutable, this redirects output so it can answer an interactive prompt, and
        /// it reports success through its return value.
        /// </summary>
        public static bool RunExecutable2(string strFilePath, string strArgs)
        {
            int exitCode = -1;  // Initialize exit code to -1 to indicate failure by default

            // Start the process and create a handle to control it
            Process process = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    UseShellExecute = false, // Required to redirect output and input
                    RedirectStandardOutput = true,
                    RedirectStandardInput = true, // To allow input to the process
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true, // Don't open a window for the process
                    FileName = strFilePath, // File name of the batch script
                    Arguments = strArgs, // Arguments to the batch script
                    WorkingDirectory = Path.GetDirectoryName(strFilePath) // Ensure that the script is executed in its directory
                }
            };

            // Start the process
            process.Start();

            // Run a task to monitor the output and send automatic input
            Task.Run(() =>
            {
                // The reading task runs alongside WaitForExit and is not awaited, so late output
                // lines can be logged after the exit code.
                while (!process.StandardOutput.EndOfStream)
                {
                    var line = process.StandardOutput.ReadLine(); // Read the output from the process
                    LogMessage($"Process Output1: {line}"); // Log the output

                    // Check for the specific output that requires an input response
                    if (!string.IsNullOrEmpty(line) && line.Contains("Stopping the RabbitMQ service will also stop these services"))
                    {
                        process.StandardInput.WriteLine("Y"); // Write "Y" to the process to answer the prompt
                        LogMessage("Process Input: Y"); // Log the input sent
                    }
                }
            });

            // Wait for the process to finish
            process.WaitForExit();

            // Get the exit code of the process
            exitCode = process.ExitCode;
            LogMessage($"Process Exit Code: {exitCode}"); // Log the exit code

            // Interpret the exit code and decide whether it is success or failure
            return exitCode switch
            {
                0 => true,         // Success
                3010 => true,      // Success, but reboot is required
                _ => exitCode == 1638 // Specific handling for return code 1638
            };
        }

        /// <summary>
        /// Text becomes UTF-16 bytes (Encoding.Unicode), and Aes.Create defaults to CBC with PKCS7
        /// padding. For example, "true" is 8 bytes, padded to one 16-byte block, which gives 24
        /// Base64 characters.
        /// </summary>
        public string Encrypt(string plainText)
        {
            try
            {
                string password = "<ENCRYPTION_PASSWORD>";
                byte[] textBytes = Encoding.Unicode.GetBytes(plainText);
                using (Aes aesAlg = Aes.Create())
                {
                    // Key and IV come from one PBKDF2 stream with fixed inputs: the first 32 bytes
                    // form the key and the next 16 the IV. They are the same on every call, so
                    // equal plaintexts always produce equal ciphertexts, and Decrypt repeats this
                    // derivation exactly.
                    Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(password,
                             Encoding.ASCII.GetBytes("<KEY_DERIVATION_SALT>"));

                    aesAlg.Key = rfc2898DeriveBytes.GetBytes(32);
                    aesAlg.IV = rfc2898DeriveBytes.GetBytes(16);
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(textBytes, 0, textBytes.Length);
                            // Closing the CryptoStream flushes the final padded block into the
                            // MemoryStream before ToArray reads it.
                            cryptoStream.Close();
                        }
                        plainText = Convert.ToBase64String(memoryStream.ToArray());
                    }
                }
                return plainText;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Must mirror Encrypt exactly in password, salt, key/IV order and UTF-16 decoding, or
        /// padding validation throws a CryptographicException that is rethrown.
        /// </summary>
        public string Decrypt(string cipherText)
        {
            try
            {
                string password = "<ENCRYPTION_PASSWORD>";
                // Turns spaces back into '+' signs, which URL or form decoding can produce from
                // Base64 text, before parsing.
                cipherText = cipherText.Replace(" ", "+");
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                using (Aes aesAlg = Aes.Create())
                {
                    Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(password,
                             Encoding.ASCII.GetBytes("<KEY_DERIVATION_SALT>"));

                    aesAlg.Key = rfc2898DeriveBytes.GetBytes(32);
                    aesAlg.IV = rfc2898DeriveBytes.GetBytes(16);
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesAlg.CreateDecryptor(), CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(cipherBytes, 0, cipherBytes.Length);
                            cryptoStream.Close();
                        }
                        // Decoded as UTF-16 to match Encrypt's Encoding.Unicode.
                        cipherText = Encoding.Unicode.GetString(memoryStream.ToArray());
                    }
                }
                return cipherText;
            }
            catch (Exception)
            {
                throw;
            }
        }
        private string getUniqueID()
        {
            try
            {
                // A usable SrNum must be exactly 12 characters long, the same length
                // IncorrectSysConfig compares against.
                SERIAL_INFO = objSrNum.GetSerialNumber();
                if (SERIAL_INFO.ContainsKey("SrNum"))
                {
                    if (SERIAL_INFO["SrNum"].Length > 0)
                    {
                        PRIMARY_SERIAL_NUMBER = SERIAL_INFO["SrNum"];
                    }
                }
                // An empty or wrong-length number falls back to the secondary id. Because the
                // field persists, a later call without SrNum reuses the last good value.
                if (PRIMARY_SERIAL_NUMBER.Length == 0 || !(PRIMARY_SERIAL_NUMBER.Length == 12))
                {
                    PRIMARY_SERIAL_NUMBER = getSecondarySerialNumber();
                }
                return PRIMARY_SERIAL_NUMBER;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public string getSecondarySerialNumber()
        {
            string drive = "";
            string volumeSerial;
            string cpuID;
            string sessionString = "";
            // The root of the first ready drive is used, for example "C:\", which becomes "C" for
            // the WMI lookup.
            foreach (DriveInfo dr in DriveInfo.GetDrives())
            {
                if (dr.IsReady)
                {
                    drive = dr.RootDirectory.ToString();
                    break;
                }
            }
            if (drive.EndsWith(":\\"))
            {
                drive = drive.Substring(0, drive.Length - 2);
            }
            volumeSerial = getVolumeSerial(drive);
            cpuID = getCPUID();
            // For a 16-character ProcessorId p and an 8-character volume serial v, the result is
            // p[13..15] + v[0..2] + p[4..6] + v[5..7], which is 12 characters. Shorter inputs make
            // Substring throw.
            sessionString = cpuID.Substring(13) + volumeSerial.Substring(0, 3) + cpuID.Substring(4, 3) + volumeSerial.Substring(5);
            return sessionString;
        }
        private static string getVolumeSerial(string drive)
        {
            try
            {
                // WMI object path for one logical disk, for example deviceid="C:". Get() loads its
                // properties and throws if the disk does not exist.
                ManagementObject dsk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
                dsk.Get();
                string volumeSerial = dsk["VolumeSerialNumber"].ToString();
                dsk.Dispose();
                return volumeSerial;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the processorID of the first processor instance WMI reports, or "" if none.
        /// </summary>
        private static string getCPUID()
        {
            try
            {
                string cpuInfo = "";
                ManagementClass managClass = new ManagementClass("win32_processor");
                ManagementObjectCollection managCollec = managClass.GetInstances();
                foreach (ManagementObject managObj in managCollec)
                {
                    if (cpuInfo == "")
                    {
                        cpuInfo = managObj.Properties["processorID"].Value.ToString();
                        break;
                    }
                }
                return cpuInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public List<KeyValuePair<string, string>> ServiceStatusList()
        {
            List<KeyValuePair<string, string>> serviceStatusList = new List<KeyValuePair<string, string>>();
            char[] del = new char[] { ':' };
            // Values under SVC\dynamic are read before SVC\static. Both the value names and the
            // value data are encrypted.
            string[] subkeys = new string[] { REGISTRYKEYPATH + "\\SVC\\dynamic", REGISTRYKEYPATH + "\\SVC\\static" };
            try
            {
                foreach (string subkey in subkeys)
                {
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey(subkey);
                    if (rk != null)
                    {
                        foreach (string keyname in rk.GetValueNames())
                        {
                            string value = "";
                            object val = rk.GetValue(keyname);
                            if (val != null)
                            {
                                // The decrypted data is split on ':' and its second part is taken
                                // as the state, so "x:ON" yields "ON". Data without a ':' throws,
                                // and the exception is rethrown to OnTimer.
                                value = Decrypt(val.ToString());
                            }
                            if (value.Length > 0)
                            {
                                string service_name = Decrypt(keyname);
                                string service_state = value.Split(del)[1];
                                KeyValuePair<string, string> serviceStatus = new KeyValuePair<string, string>(service_name, service_state);
                                // Only an identical name-and-state pair is skipped. The same
                                // service listed with two different states stays in the list
                                // twice, and ServiceHandler acts on both.
                                if (!serviceStatusList.Contains(serviceStatus)) serviceStatusList.Add(serviceStatus);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return serviceStatusList;
        }
        public IniData GetIniData()
        {
            // The cfg file is decrypted into a temporary INI named by the current time, parsed,
            // and deleted at once, so the plain text exists on disk only briefly.
            string file_name = Environment.GetEnvironmentVariable("Temp") + "\\" + DateTime.Now.ToString("dd-mm-yyyy_HH-mm-ss") + ".ini";
            // When INSTALLDIR\cfg is missing, no temporary file is written and ReadFile throws,
            // which ends the license branch in OnTimer before ServiceHandler.
            if (System.IO.File.Exists(INSTALLDIR + "\\cfg"))
            {
                string cfgfile = System.IO.File.ReadAllText(INSTALLDIR + @"\cfg");
                System.IO.File.WriteAllText(file_name, Decrypt(cfgfile));
            }

            var parser = new FileIniDataParser();
            var data = parser.ReadFile(file_name);
            System.IO.File.Delete(file_name);
            return data;
        }
        public void ServiceHandler(IniData data, List<KeyValuePair<string, string>> serviceStatusList)
        {
            // Determine if license expired (blocking window passed)
            bool licenseBlock = false;
            try
            {
                var filter = Builders<BsonDocument>.Filter.Eq("key", "license_config");
                var configuration = configurations.Find(filter).FirstOrDefault();
                bool licenseExpired = false;
                if (configuration != null && configuration.Contains("License_Expired"))
                {
                    try
                    {
                        string dec = Decrypt(configuration["License_Expired"].AsString); // "true"/"false"
                        licenseExpired = bool.Parse(dec);
                    }
                    catch { licenseExpired = false; }
                }

                // Blocking applies only when the stored License_Expired decrypts to true. For
                // example, with is_extended_license true and extension_start 10:00, a call at
                // 11:00 does not block and one at 12:30 does.
                if (licenseExpired)
                {
                    // Check extension window
                    bool isExtended = false;
                    bool hasExtensionStart = configuration != null && configuration.Contains("extension_start");
                    if (configuration != null && configuration.Contains("is_extended_license"))
                    {
                        try
                        {
                            string decExt = Decrypt(configuration["is_extended_license"].AsString);
                            isExtended = bool.Parse(decExt);
                        }
                        catch { isExtended = false; }
                    }

                    if (isExtended && hasExtensionStart)
                    {
                        DateTime extensionStart;
                        try
                        {
                            string decStart = Decrypt(configuration["extension_start"].AsString);
                            extensionStart = DateTime.ParseExact(decStart, "yyyy-MM-dd HH:mm:ss", null);
                        }
                        catch
                        {
                            // An unreadable start is placed three hours back, so its window has
                            // already ended and blocking applies.
                            extensionStart = DateTime.Now.AddHours(-3);
                        }
                        var extensionEnd = extensionStart.AddHours(2);
                        var currentLocal = DateTime.Now;
                        licenseBlock = currentLocal > extensionEnd; // block only after window
                    }
                    else
                    {
                        licenseBlock = true; // no extension or no start
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage($"[SVC_HANDLER] Failed to compute license block state: {ex.Message}");
                // Any failure here means connectors are not blocked.
                licenseBlock = false; // default to not blocking on error
            }

            // Connector services listed in lcm.ini
            HashSet<string> connectorServices = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                string lcmFilePath = Path.Combine(INSTALLDIR, "lcm", "lcm.ini");
                if (File.Exists(lcmFilePath))
                {
                    var lcmParser = new FileIniDataParser();
                    IniData lcmData = lcmParser.ReadFile(lcmFilePath);
                    SectionData connectors = lcmData.Sections.GetSectionData("connectors");
                    if (connectors != null)
                    {
                        foreach (KeyData key in connectors.Keys)
                        {
                            connectorServices.Add(key.KeyName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage($"[SVC_HANDLER] Failed to load connector services: {ex.Message}");
            }

            foreach (KeyValuePair<string, string> serviceStatus in serviceStatusList)
            {
                // Every registry pair is matched against each cfg section by its service_name key.
                // A pair with no matching section is ignored, as is any state other than "ON" or
                // "OFF".
                foreach (SectionData section in data.Sections)
                {
                    string serviceName = data[section.SectionName]["service_name"];
                    if (serviceName == serviceStatus.Key)
                    {
                        if (serviceStatus.Value == "ON")
                        {
                            // Only connectors are held back while blocked; other ON services are
                            // still installed or started.
                            if (licenseBlock && connectorServices.Contains(serviceName))
                            {
                                LogMessage($"[SVC_HANDLER] Skipping start/install for connector '{serviceName}' due to expired license restrictions.");
                                continue;
                            }
                            string executablePath = data[section.SectionName]["executable_path"];
                            string arguments = data[section.SectionName]["arguments"];
                            string processName = data[section.SectionName]["process_name"];
                            string commandlineKey = data[section.SectionName]["command_line_key"];

                            // The first backslash-separated segment is treated as a path token and
                            // resolved by GetVariableName. String.Replace swaps every occurrence
                            // of that token, not just the first.
                            if (executablePath.Contains("\\"))
                            {
                                string[] executable_and_given_remaining_path = executablePath.Split('\\');
                                string executableName = GetVariableName(executable_and_given_remaining_path[0]);
                                executablePath = executablePath.Replace(executable_and_given_remaining_path[0], executableName);
                            }
                            if (arguments.Contains("\\"))
                            {
                                string[] argument_and_given_remaining_path = arguments.Split('\\');
                                string argumentName = GetVariableName(argument_and_given_remaining_path[0]);
                                arguments = arguments.Replace(argument_and_given_remaining_path[0], argumentName);
                                // After resolution the whole arguments string is wrapped in quotes
                                // so a path with spaces reaches the program as one argument.
                                arguments = "\"" + arguments + "\"";
                            }

                            InstallService(section.SectionName, serviceName, executablePath, arguments, processName, commandlineKey);
                        }
                        if (serviceStatus.Value == "OFF")
                        {
                            string processName = data[section.SectionName]["process_name"];
                            string commandlineKey = data[section.SectionName]["command_line_key"];
                            // OFF stops the service and deletes its registration through sc.exe
                            // when it exists.
                            UninstallService(section.SectionName, serviceName, processName, commandlineKey);
                        }
                    }
                }
            }

            // Handle standardization services for Obviro brand
            bool isObviroBrand = IsObviroBrand();
            // For this brand, every cfg section whose service_name contains "standardization" or
            // "Standardization" is installed or started whatever its registry state or the license
            // block.
            if (isObviroBrand)
            {
                // Look for standardization services in the services list
                foreach (var section in data.Sections)
                {
                    string serviceName = data[section.SectionName]["service_name"];
                    if (serviceName.Contains("standardization") || serviceName.Contains("Standardization"))
                    {
                        string executablePath = data[section.SectionName]["executable_path"];
                        string arguments = data[section.SectionName]["arguments"];
                        string processName = data[section.SectionName]["process_name"];
                        string commandlineKey = data[section.SectionName]["command_line_key"];

                        if (executablePath.Contains("\\"))
                        {
                            string[] executable_and_given_remaining_path = executablePath.Split('\\');
                            string executableName = GetVariableName(executable_and_given_remaining_path[0]);
                            executablePath = executablePath.Replace(executable_and_given_remaining_path[0], executableName);
                        }
                        if (arguments.Contains("\\"))
                        {
                            string[] argument_and_given_remaining_path = arguments.Split('\\');
                            string argumentName = GetVariableName(argument_and_given_remaining_path[0]);
                            arguments = arguments.Replace(argument_and_given_remaining_path[0], argumentName);
                            arguments = "\"" + arguments + "\"";
                        }

                        // Check if service is not already installed
                        if (!ServiceController.GetServices().Any(serviceController => serviceController.ServiceName.Equals(serviceName)) || IsServiceStopped(serviceName))
                        {
                            eventLog1.WriteEntry($"Installing or starting standardization service: {serviceName}");
                            InstallService(section.SectionName, serviceName, executablePath, arguments, processName, commandlineKey);
                        }
                    }
                }
            }
        }

        private bool IsObviroBrand()
        {
            try
            {
                // Check brand from branding file or environment
                return BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE.Contains("Obviro");
            }
            catch (Exception ex)
            {
                eventLog1.WriteEntry($"Error checking brand name: {ex.Message}", EventLogEntryType.Error);
                return false;
            }
        }

        private bool IsServiceStopped(string serviceName)
        {
            try
            {
                ServiceController sc = new ServiceController(serviceName);
                return sc.Status == ServiceControllerStatus.Stopped;
            }
            catch
            {
                // An unknown service makes ServiceController.Status throw, which is reported as
                // stopped here.
                return true; // If service doesn't exist, consider it stopped
            }
        }
        public void InstallService(string serviceDisplayName, string serviceName, string exePath, string args, string processName, string commandLineKey)
        {
            // Credentials are decrypted at most once per process: only when both encrypted values
            // exist and neither decrypted value has been set yet. A failed decryption is retried
            // on the next call.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password) &&
                string.IsNullOrEmpty(username_dec) && string.IsNullOrEmpty(password_dec))
            {
                try
                {
                    username_dec = Common.DecryptUsingPrivateKey(username);
                    password_dec = Common.DecryptUsingPrivateKey(password);
                }
                catch (Exception ex)
                {
                    LogMessage("Error decrypting credentials: " + ex.Message);
                }
            }
            else
            {
            }

            try
            {
                bool serviceExists = ServiceController.GetServices().Any(serviceController => serviceController.ServiceName.Equals(serviceName));
                if (serviceExists)
                {
                    ServiceController sc = new ServiceController(serviceName);
                    // An existing service is only started when it is Stopped, and WaitForStatus
                    // has no timeout. A pending or paused service is left as it is.
                    if (sc.Status.Equals(ServiceControllerStatus.Stopped))
                    {
                        sc.Start();
                        sc.WaitForStatus(ServiceControllerStatus.Running);
                        eventLog1.WriteEntry($"Service {serviceDisplayName} was stopped, and started now.");
                    }
                }
                else
                {
                    eventLog1.WriteEntry($"Installing {serviceDisplayName} ({serviceName})");
                    // Names containing spaces are quoted for the sc.exe command lines below.
                    if (serviceName.Contains(" ")) serviceName = "\"" + serviceName + "\"";

                    // A python executable is called with " install" added to its arguments. Any
                    // other executable is run with the arguments alone.
                    if (Path.GetFileNameWithoutExtension(exePath).Equals("python"))
                    {
                        RunExecutable(exePath, args + " install");
                    }
                    else
                    {
                        RunExecutable(exePath, args);
                    }

                    // Waits ten seconds after the install command before configuring, giving the
                    // new registration time to appear.
                    Thread.Sleep(10000);
                    if (!string.IsNullOrEmpty(username_dec) && !string.IsNullOrEmpty(password_dec))
                    {
                        if (serviceName == "IA_Webserver")
                        {
                            // sc.exe needs a space after each "option=". obj= ".\name" sets a
                            // local account. depend= makes the Service Control Manager start
                            // RabbitMQ before the web server, and start= delayed-auto sets delayed
                            // automatic start.
                            string serviceConfigArguments = "config " + serviceName + " obj= \".\\" + username_dec + "\" password= \"" + password_dec + "\" depend= " + RABBITMQ_SVCNAME + " start= delayed-auto";
                            RunExecutable(Environment.GetEnvironmentVariable("WinDir") + "\\System32\\sc.exe", serviceConfigArguments);
                            RunExecutable(Environment.GetEnvironmentVariable("WinDir") + "\\System32\\sc.exe", "start " + serviceName);
                        }
                        else
                        {
                            string serviceConfigArguments = "config " + serviceName + " obj= \".\\" + username_dec + "\" password= \"" + password_dec + "\" start= delayed-auto";
                            RunExecutable(Environment.GetEnvironmentVariable("WinDir") + "\\System32\\sc.exe", serviceConfigArguments);
                            RunExecutable(Environment.GetEnvironmentVariable("WinDir") + "\\System32\\sc.exe", "start " + serviceName);
                        }
                    }
                    else
                    {
                        // Without credentials the services keep the account chosen at install.
                        // Only the start type, and for the web server the RabbitMQ dependency, are
                        // changed before the start.
                        if (serviceName == "IA_Webserver")
                        {
                            RunExecutable(Environment.GetEnvironmentVariable("WinDir") + "\\System32\\sc.exe", "config " + serviceName + " depend= " + RABBITMQ_SVCNAME + " start= delayed-auto");
                            RunExecutable(Environment.GetEnvironmentVariable("WinDir") + "\\System32\\sc.exe", "start " + serviceName);
                        }
                        else
                        {
                            RunExecutable(Environment.GetEnvironmentVariable("WinDir") + "\\System32\\sc.exe", "config " + serviceName + " start= delayed-auto");
                            RunExecutable(Environment.GetEnvironmentVariable("WinDir") + "\\System32\\sc.exe", "start " + serviceName);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogMessage("Error in InstallService: " + exception.Message);
                LogMessage("Stack trace: " + exception.StackTrace);
                eventLog1.WriteEntry("Error : while installing " + exePath + " " + args);
                eventLog1.WriteEntry("Error : " + exception.Message);
            }
        }
        private string GetCommandLine(Process process)
        {
            // Returns null when WMI finds no row for the process id, for example after the process
            // has exited, or when CommandLine is empty.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id))
            using (ManagementObjectCollection objects = searcher.Get())
                return objects.Cast<ManagementBaseObject>().SingleOrDefault()?["CommandLine"]?.ToString();
        }

        public void UninstallService(string serviceDisplayName, string serviceName, string processName, string commandLineKey)
        {
            try
            {
                bool serviceExists = ServiceController.GetServices().Any(serviceController => serviceController.ServiceName.Equals(serviceName));
                if (serviceExists)
                {
                    eventLog1.WriteEntry("Deleting " + serviceDisplayName);
                    // sc.exe stop is followed by a five-second pause before delete, so the service
                    // has time to stop before its registration is removed.
                    string path_sc = Environment.GetEnvironmentVariable("WinDir") + "\\System32\\sc.exe";
                    if (serviceName.Contains(" "))
                        serviceName = "\"" + serviceName + "\"";

                    string args_sc = "stop " + serviceName;
                    RunExecutable(path_sc, args_sc);
                    Thread.Sleep(5000);

                    args_sc = "delete " + serviceName;
                    RunExecutable(path_sc, args_sc);
                }
            }
            catch (Exception exception)
            {
                eventLog1.WriteEntry("Error : while uninstalling " + serviceDisplayName);
                eventLog1.WriteEntry("Error : " + exception.Message);
            }
        }
        public void DependencyServiceHandler()
        {
            List<KeyValuePair<string, string>> serviceStatusList = new List<KeyValuePair<string, string>>();
            char[] del = new char[] { ':' };
            // DSVC values use the same encrypted "name : x:state" format as the SVC keys. Only the
            // service name is acted on; every listed service is kept running whatever its stored
            // state.
            string subkeys = REGISTRYKEYPATH + "\\DSVC";
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(subkeys);
                if (rk != null)
                {
                    foreach (string keyname in rk.GetValueNames())
                    {
                        string value = "";
                        object val = rk.GetValue(keyname);
                        if (val != null)
                        {
                            value = Decrypt(val.ToString());
                        }
                        if (value.Length > 0)
                        {
                            string service_name = Decrypt(keyname);
                            string service_state = value.Split(del)[1];
                            KeyValuePair<string, string> serviceStatus = new KeyValuePair<string, string>(service_name, service_state);
                            if (!serviceStatusList.Contains(serviceStatus)) serviceStatusList.Add(serviceStatus);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A decrypt or format error is rethrown. OnTimer's first call logs it, and the
                // second call makes the license branch skip ServiceHandler.
                throw;
            }

            foreach (KeyValuePair<string, string> serviceStatus in serviceStatusList)
            {
                // Service name matching here is case-sensitive.
                bool serviceExists = ServiceController.GetServices().Any(serviceController => serviceController.ServiceName.Equals(serviceStatus.Key));
                if (serviceExists)
                {
                    ServiceController sc = new ServiceController(serviceStatus.Key);
                    if (sc.Status.Equals(ServiceControllerStatus.Stopped))
                    {
                        sc.Start();
                        sc.WaitForStatus(ServiceControllerStatus.Running);
                        eventLog1.WriteEntry($"Service {serviceStatus.Key} was stopped, and started now.");

                        // If the service is RABBITMQ_SVCNAME, reboot dependent services
                        if (serviceStatus.Key == RABBITMQ_SVCNAME)
                        {
                            eventLog1.WriteEntry($"Rebooting web service.");
                            RebootDependentSvc("IA_Webserver", "", "");
                            eventLog1.WriteEntry($"Rebooting Designer service.");
                            RebootDependentSvc("ia_designer_svc", "python", "designer.py");
                        }
                    }
                }
                else
                {
                    string service_name = serviceStatus.Key;
                    // Only the RabbitMQ service is installed when missing. Other missing
                    // dependency services are just reported, and the report is also written for
                    // RabbitMQ after its install.
                    if (service_name.Equals(RABBITMQ_SVCNAME))
                    {
                        string strPathRabbitMqBat = IA_PATH + @"\RabbitMQ\rabbitmq_server-3.12.8\sbin\rabbitmq-service.bat";
                        string strArgs = "install";
                        RunExecutable(strPathRabbitMqBat, strArgs);
                        strArgs = "start";
                        RunExecutable(strPathRabbitMqBat, strArgs);
                    }
                    eventLog1.WriteEntry("Service " + serviceStatus.Key + " didn't find on your system.");
                }
            }
        }
        public void RebootDependentSvc(string dsvc, string processName, string commandLineKey)
        {
            ServiceController sc = new ServiceController(dsvc);
            if (sc.Status.Equals(ServiceControllerStatus.Running))
            {
                // With a process name given, every process of that name whose command line
                // contains commandLineKey is killed before the service is stopped. An empty key
                // matches every such process.
                if (processName.Length > 0)
                {
                    Process[] proceses = Process.GetProcessesByName(processName);
                    foreach (Process process in proceses)
                        if (GetCommandLine(process).Contains(commandLineKey))
                            process.Kill();
                }
                sc.Stop();
                sc.WaitForStatus(ServiceControllerStatus.Stopped);
            }
            // A new ServiceController is created because a ServiceController caches Status until
            // Refresh is called. A service that is neither Running nor Stopped, such as one still
            // pending, is left as is.
            sc = new ServiceController(dsvc);
            if (sc.Status.Equals(ServiceControllerStatus.Stopped))
            {
                sc.Start();
                sc.WaitForStatus(ServiceControllerStatus.Running);
            }
        }
        /// <summary>
        /// Performs various operations to change the branding of the service.
        /// </summary>
        private void ChangeBranding()
        {
            // Reset restores the defaults first, so the brand substitution always starts from the
            // default paths and does not stack across restarts.
            Properties.Settings.Default.Reset();
            MongoLogFileLocation = Properties.Settings.Default.MongoLogFileLocation;
            ApacheLogFile = Properties.Settings.Default.ApacheLogFile;
            // Replace variables in log file locations
            if (MongoLogFileLocation.Contains("Jalvino"))
            {
                MongoLogFileLocation = Regex.Replace(MongoLogFileLocation, "Jalvino", BRAND_NAME);
                Properties.Settings.Default.MongoLogFileLocation = MongoLogFileLocation;
                Properties.Settings.Default.Save();
            }
            else
            {

            }
            // The ApacheLogFile setting is rebranded the same way.
            if (ApacheLogFile.Contains("Jalvino"))
            {
                ApacheLogFile = Regex.Replace(ApacheLogFile, "Jalvino", BRAND_NAME);
                Properties.Settings.Default.ApacheLogFile = ApacheLogFile;
                Properties.Settings.Default.Save();
            }
            else
            {

            }

        }

        /// <summary>
        /// Disposes designer-created components before the base ServiceBase cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates eventLog1 before anything else in the constructor can log to it. ServiceName is
        /// the name under which this process registers with the Service Control Manager.
        /// </summary>
        private void InitializeComponent()
        {
            eventLog1 = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)eventLog1).BeginInit();
            // 
            // DalleNix
            // 
            ServiceName = "DalleNix";
            ((System.ComponentModel.ISupportInitialize)eventLog1).EndInit();

        }
        /// <summary>
        /// Static, starts true, and is cleared and set by VerifySystemNameAsync.
        /// </summary>
        public static bool RabbitServiceRestart = true;
        /// <summary>
        /// Static initializers run in textual order, so this uses IA_PATH as read from the registry
        /// at type load, not a value InitializeVariables assigns later.
        /// </summary>
        public static string logfilePath = Path.Combine(IA_PATH, "Core", "bin", "LogsFORserviceManager.txt");
        /// <summary>
        /// A separate field from IAPYTHONPATH: it is always IA_PATH\Python37, and GetVariableName
        /// does not return it.
        /// </summary>
        public static string IA_PYTHON_PATH = Path.Combine(IA_PATH, "Python37");
        /// <summary>
        /// Read from the same environment registry key as the other IA_* paths.
        /// </summary>
        public static string IA_WEB_PORT = Common.GetRegistryValue(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment\", "IA_WEBSERVER_PORT");
    }
}
