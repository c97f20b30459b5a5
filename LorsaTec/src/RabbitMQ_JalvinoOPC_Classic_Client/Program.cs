using System;
using System.Configuration;
using System.ServiceProcess;
using System.Reflection;
using System.Threading;
using System.Diagnostics;

namespace RabbitMQ_JalvinoOPC_Classic_Client
{
    #region Data member

    class Program
    {
      /// <summary>
      /// The main entry point for the application.
      /// </summary>
        static void Main(string[] args)
        {
            try
            {
                // The same appSettings key the installer reads, so both agree on the service name.
                string _serviceName = ConfigurationManager.AppSettings["serviceName"];
                ServiceBase[] ServicesToRun = new ServiceBase[] { new OPCClassicClientService(_serviceName) };
                // From a console the service is started by hand; under the service control manager
                // the normal run loop is used.
                // Mono reports every process as non-interactive and has no service control manager.
                if (Environment.UserInteractive || Type.GetType("Mono.Runtime") != null)
                    RunInteractive(ServicesToRun);
                else
                    ServiceBase.Run(ServicesToRun);
            }
            catch (Exception ex)
            {
                var Innerex = ex.InnerException;
                Console.WriteLine(Innerex ?? ex);
                Environment.ExitCode = 1;
            }
        }

        static void RunInteractive(ServiceBase[] servicesToRun)
        {
            Console.WriteLine("Services running in interactive mode.");
            Console.WriteLine();

            // OnStart and OnStop are protected, so reflection is the only way to call them from
            // outside the service.
            MethodInfo onStartMethod = typeof(ServiceBase).GetMethod("OnStart",
                BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (ServiceBase service in servicesToRun)
            {
                Console.Write("Starting {0}...", service.ServiceName);
                // Exceptions thrown inside OnStart arrive wrapped in TargetInvocationException.
                onStartMethod.Invoke(service, new object[] { new string[] { "Release Mode" } });
                Console.Write("Started");
            }

            Console.WriteLine();
            Console.WriteLine();
            Console.WriteLine("Press any key to stop the services and end the process...");
            Console.ReadKey();
            Console.WriteLine();

            MethodInfo onStopMethod = typeof(ServiceBase).GetMethod("OnStop",
                BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (ServiceBase service in servicesToRun)
            {
                Console.Write("Stopping {0}...", service.ServiceName);
                onStopMethod.Invoke(service, null);
                Console.WriteLine("Stopped");
            }

            Console.WriteLine("All services stopped.");
            // Keep the console alive for a second to allow the user to see the message.
            Thread.Sleep(1000);
            // Repeats the kill done in OnStop, catching any worker started after it; unlike there,
            // a failure here is not caught.
            Process[] workers = Process.GetProcessesByName("SelraNix");
            if (workers != null)
            {
                foreach (Process worker in workers)
                {
                    worker.Kill();
                }
            }
        }
        #endregion
    }
}
