// Stands in for Opc.Da.ServerStatus of the OPC .NET API: the status a connected DA server reports (the callers
// only use the call to find out whether the server still answers).
namespace Opc.Da
{
    public class ServerStatus
    {
    }
}
