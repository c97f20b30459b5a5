// Stands in for Opc.URL of the OPC .NET API: scheme, host, port and path of an OPC server.
namespace Opc
{
    public class URL
    {
        public string Scheme { get; set; }
        public string HostName { get; set; }
        public int Port { get; set; }
        public string Path { get; set; }

        public override string ToString()
        {
            return Scheme + "://" + HostName + (Port != 0 ? ":" + Port : string.Empty) + "/" + Path;
        }
    }
}
