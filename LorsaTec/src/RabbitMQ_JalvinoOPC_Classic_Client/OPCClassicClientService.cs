/*
 * A Windows service hosts one RestWCFService instance. OnStart builds the instance, wraps it in a
 * WCF ServiceHost, opens the host and then calls StartRestService. If any step throws, the host is
 * aborted and the error is rethrown so the start fails. OnStop reverses the order: it stops the
 * REST service, closes the host, then kills every process named "SelraNix". Errors in either stop
 * stage are ignored.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceProcess;
using System.ComponentModel;
using LorsaTec;

namespace RabbitMQ_JalvinoOPC_Classic_Client
{
    public class OPCClassicClientService : ServiceBase
    {
        private ServiceHost _ServiceHost = null;
        public RestWCFService _OPCService;
        private IContainer components = null;

        public OPCClassicClientService(string serviceName)
        {
            InitializeComponent(serviceName);
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                _OPCService = new RestWCFService();
                _ServiceHost = new ServiceHost(_OPCService);
                // WCF requires a host built around an existing object to run in Single instance
                // mode, and this must be set before Open.
                _ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
                _ServiceHost.Open();

                _OPCService.StartRestService();

            }
            catch (Exception)
            {
                // Abort rather than Close, since the host may be faulted or only partly opened
                // after a failure.
                if (_ServiceHost != null)
                {
                    _ServiceHost.Abort();
                    _ServiceHost = null;
                }
                throw;
            }
        }

        protected override void OnStop()
        {
            // Failures here are swallowed so that the process cleanup below still runs.
            try
            {
                if (_OPCService != null)
                {
                    _OPCService.StopRestService();
                }

                if (_ServiceHost != null)
                {
                    _ServiceHost.Close();
                    _ServiceHost = null;
                }

            }
            catch (Exception)
            {
            }
            try
            {
                // Matches by process name only, so it kills each process with that name regardless
                // of what started it.
                Process[] workers = Process.GetProcessesByName("SelraNix");
                if (workers != null)
                {
                    foreach (Process worker in workers)
                    {
                        worker.Kill();
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The name comes from the constructor argument and has to match the name the installer
        /// registered.
        /// </summary>
        private void InitializeComponent(string serviceName)
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = serviceName;

        }

    }

}
