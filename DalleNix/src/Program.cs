using System;
using System.Reflection;
using System.ServiceProcess;

namespace DalleNix
{
    static class Program
    {
        /// <summary>
        /// Under the service control manager the service runs as usual; started from a console it
        /// runs there until Enter is pressed.
        /// </summary>
        static void Main()
        {
            DalleNix service = new DalleNix();
            if (!Environment.UserInteractive)
            {
                ServiceBase.Run(service);
                return;
            }
            typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { new string[0] });
            Console.WriteLine("Service manager running. Press Enter to stop.");
            Console.ReadLine();
            typeof(ServiceBase).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, null);
        }
    }
}
