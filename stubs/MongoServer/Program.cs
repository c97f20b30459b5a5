// Stands in for a MongoDB server (mongod): starts the in-memory wire-protocol server on 127.0.0.1.
// Usage: MongoServer.exe [--port N] [--user NAME:PASSWORD]...   (default port 27017; with users, SCRAM login is required)
// MONGOSERVER_TRACE=1 in the environment prints every command and its answer to stderr.
using System;
using System.Collections.Generic;
using System.Threading;

namespace MongoServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 27017;
            var users = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--user" && i + 1 < args.Length) users.Add(args[++i]);
                else throw new ArgumentException("usage: MongoServer [--port N] [--user NAME:PASSWORD]...");
            }
            var server = new Server(port);
            foreach (string spec in users)
            {
                int colon = spec.IndexOf(':');
                if (colon < 0) throw new ArgumentException("--user wants NAME:PASSWORD");
                server.AddUser(spec.Substring(0, colon), spec.Substring(colon + 1));
            }
            server.Start();
            Console.WriteLine("MongoServer listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
