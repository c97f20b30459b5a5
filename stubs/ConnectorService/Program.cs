// Stand-in for the platform web app and the connector services (see ConnectorService.cs): the
// program that starts it. Usage: ConnectorService.exe [--data FILE] [--ports 9197,60005,...] [--mongo mongodb://127.0.0.1:PORT] [--login-key PKCS12_FILE]
using System;
using System.Linq;
using System.Threading;

namespace ConnectorService
{
    static class Program
    {
        static void Main(string[] args)
        {
            string dataFile = "connector-service.json";
            int[] ports = ConnectorService.DefaultPorts;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--data")
                    dataFile = args[i + 1];
                else if (args[i] == "--ports")
                    ports = args[i + 1].Split(',').Select(int.Parse).ToArray();
                else if (args[i] == "--login-key")
                    LoginKey.Load(args[i + 1]);
                else if (args[i] == "--mongo")
                    ZenonRoutes.MongoUrl = args[i + 1];
            }
            ConnectorService service = new ConnectorService(dataFile, ports);
            service.Start();
            Console.WriteLine("ConnectorService on 127.0.0.1 ports " + string.Join(",", ports) + ", data in " + dataFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
