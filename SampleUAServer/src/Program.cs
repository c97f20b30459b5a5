using logger = nLogger.Log;
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Configuration;
using System.Reflection;
using System.Threading;

namespace SampleUAServer
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                System.ServiceProcess.ServiceBase[] ServicesToRun;

                // Reads the same "serviceName" key the installer uses; if the key is missing, the
                // name is null.
                string extractedDBName = ConfigurationManager.AppSettings["serviceName"];

                ServicesToRun = new ServiceBase[] { new OPCUAService(extractedDBName) };

                // Now debug the service from the same console

                if (Environment.UserInteractive || Type.GetType("Mono.Runtime") != null)
                {
                    RunInteractive(ServicesToRun);
                }
                else
                {
                    //running on real service environment
                    ServiceBase.Run(ServicesToRun);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, reported through Debug.Assert, and end the process with a
                // non-zero exit code.
                logger.Error("Service startup failed:", ex);
                Environment.ExitCode = 1;
                System.Diagnostics.Debug.Assert(false, ex.Message);
            }
        }
        static void RunInteractive(ServiceBase[] servicesToRun)
        {
            Console.WriteLine("Services running in interactive mode.");
            Console.WriteLine();

            // OnStart and OnStop are protected, so console mode calls them through reflection to
            // run the same code paths the service manager would.
            MethodInfo onStartMethod = typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic);

            foreach (ServiceBase service in servicesToRun)
            {
                Console.Write("Starting {0}...", service.ServiceName);

                
                // The argument array stands in for the start parameters the service manager would
                // normally pass; OnStart ignores it.
                onStartMethod.Invoke(service, new object[] { new string[] {"Release Mode"} });
                Console.Write("Started");
                logger.Info("Service Started");

            }

            Console.WriteLine();
            Console.WriteLine();
            Console.WriteLine("Press any key to stop the services and end the process...");
            // Blocks until a key is pressed. With redirected input, ReadKey throws, and that
            // exception escapes to the catch in Main.
            Console.ReadKey();
            Console.WriteLine();

            MethodInfo onStopMethod = typeof(ServiceBase).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic);

            foreach (ServiceBase service in servicesToRun)
            {
                Console.Write("Stopping {0}...", service.ServiceName);

                onStopMethod.Invoke(service, null);
                Console.WriteLine("Stopped");
            }

            Console.WriteLine("All services stopped.");
            // Keep the console alive for a second to allow the user to see the message.
            Thread.Sleep(1000);


            // This repeats the kill that OnStop already did, to catch any server process that
            // started after it. Errors here are ignored.
            try
            {

                logger.Info("Killing the Process-MongoDB OPCUA Server in RunInteractive");
                Console.WriteLine("Killing the Process-MongoDB OPCUA Server in RunInteractive");

                Process[] processAll = Process.GetProcessesByName("MongoDB OPCUA Server");
                if (processAll != null)
                {
                    foreach (var process in processAll)
                    {
                        process.Kill();
                    }
                }


            }
            catch (Exception ex)
            {

            }


        }
    }
}
