// Stands in for OpcCom.Factory of the OPC .NET API (OpcNetApi.Com.dll): the factory for servers reached over COM.
namespace OpcCom
{
    public class Factory : Opc.IFactory
    {
    }
}
