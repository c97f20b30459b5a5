// Stands in for the OPC UA stack's well-known ids (Opc.Ua.ObjectIds, ReferenceTypeIds, DataTypeIds, AccessLevels),
// with the numeric ids of namespace 0 that the server uses.
namespace Opc.Ua
{
    public static class ObjectIds
    {
        public static readonly NodeId ObjectsFolder = new NodeId(85u, 0);
    }

    public static class ObjectTypeIds
    {
        public static readonly NodeId FolderType = new NodeId(61u, 0);
        public static readonly NodeId BaseDataVariableType = new NodeId(63u, 0);
    }

    public static class ReferenceTypeIds
    {
        public static readonly NodeId Organizes = new NodeId(35u, 0);
        public static readonly NodeId HasComponent = new NodeId(47u, 0);
    }

    public static class DataTypeIds
    {
        public static readonly NodeId Boolean = new NodeId(1u, 0);
        public static readonly NodeId SByte = new NodeId(2u, 0);
        public static readonly NodeId Byte = new NodeId(3u, 0);
        public static readonly NodeId Int16 = new NodeId(4u, 0);
        public static readonly NodeId UInt16 = new NodeId(5u, 0);
        public static readonly NodeId Int32 = new NodeId(6u, 0);
        public static readonly NodeId UInt32 = new NodeId(7u, 0);
        public static readonly NodeId Int64 = new NodeId(8u, 0);
        public static readonly NodeId UInt64 = new NodeId(9u, 0);
        public static readonly NodeId Float = new NodeId(10u, 0);
        public static readonly NodeId Double = new NodeId(11u, 0);
        public static readonly NodeId String = new NodeId(12u, 0);
        public static readonly NodeId DateTime = new NodeId(13u, 0);
    }

    public static class AccessLevels
    {
        public const byte CurrentRead = 1;
    }
}
