// Stands in for Opc.IFactory of the OPC .NET API: what creates the server objects for a URL.
namespace Opc
{
    public interface IFactory
    {
    }
}
