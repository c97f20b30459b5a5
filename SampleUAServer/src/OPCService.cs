/*
 * Runs an OPCService as a Windows service and registers that service with the system. OPCUAService
 * takes its service name from the constructor and creates a fresh OPCService on each start, then
 * launches its REST service. On stop it does not call back into OPCService; it kills every process
 * found under one fixed name. ProjectInstaller reads the service name from the assembly's own
 * configuration file and registers an automatic-start service under that name.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.ComponentModel;
using System.Configuration.Install;
using logger = nLogger.Log;
using System.Reflection;

namespace SampleUAServer
{
    public class OPCUAService : ServiceBase
    {
        /// <summary>
        /// Reassigned on every OnStart, so a restart replaces the previous instance.
        /// </summary>
        public OPCService _OPCService = null;
        private System.ComponentModel.IContainer components = null;

        public OPCUAService(string serviceName)
        {
            InitializeComponent(serviceName);
        }

        /// <summary>
        /// The container created here is released only by Dispose(true).
        /// </summary>
        private void InitializeComponent(string serviceName)
        {
            components = new System.ComponentModel.Container();

            this.ServiceName = serviceName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call passes disposing as true, and only then is the
            // container released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region ServiceHost Events

        private void _ServiceHost_Opening(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The Host closing event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs.</param>
        private void _ServiceHost_Closing(object sender, EventArgs e)
        {
      
            try
            {
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Service Methods

        /// <summary>
        /// A new OPCService is created on every start. Errors from StartRestService are logged and
        /// rethrown, so the service fails to start if the REST service fails to start.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            _OPCService = new OPCService();

            try
            {
                _OPCService.StartRestService();
            }
            catch (Exception ex)
            {
                logger.Error("Failed to start the REST service:", ex);
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                logger.Info("Killing the Process-MongoDB OPCUA Server");
                // GetProcessesByName matches the process name without its ".exe" extension, so
                // only processes started under exactly this name are ended.
                Process[] processAll = Process.GetProcessesByName("MongoDB OPCUA Server");
                if (processAll != null)
                {
                    foreach (var process in processAll)
                    {
                        // Kill requests termination and returns without waiting for the process to
                        // exit.
                        process.Kill();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }

    #region Installer Class

    /// <summary>
    /// This attribute lets installation tools such as installutil find and run this installer.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private readonly ServiceProcessInstaller process;
        private readonly ServiceInstaller service;

        public ProjectInstaller()
        {
            System.Configuration.Configuration objConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(Assembly.GetAssembly(typeof(ProjectInstaller)).Location);
            // The "serviceName" key must exist in the configuration file next to the assembly,
            // because its value is read with no fallback.
            var ServiceName = objConfiguration.AppSettings.Settings["serviceName"].Value;
            Console.WriteLine("Service Name: " + ServiceName);
            //MONGODB <===name of microservice should come from config file===>MONGODB
            process = new ServiceProcessInstaller();
            // The service runs under the LocalSystem account, so no user credentials are requested
            // at install time.
            process.Account = ServiceAccount.LocalSystem;
            service = new ServiceInstaller();

            // Description and Display Name
            service.Description = "Jalvino MongoDB OPCUA Server";
            // The display name and the service name both use the same configured value.
            service.DisplayName = ServiceName;
            // set the service to automatically start
            service.StartType = ServiceStartMode.Automatic;
            service.ServiceName = ServiceName;


            //Adding the Installers
            Installers.Add(process);
            Installers.Add(service);
        }
    }
    #endregion
}
