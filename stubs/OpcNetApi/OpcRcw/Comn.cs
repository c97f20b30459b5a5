// Stands in for the OpcRcw.Comn interop interfaces (OpcRcw.Comn.dll) of the OPC Common specification:
// IOPCServerList2 (the OPC server list, OPCEnum) and IOPCEnumGUID (an enumerator of class ids).
using System;

namespace OpcRcw.Comn
{
    public interface IOPCServerList2
    {
        void EnumClassesOfCategories(int cImplemented, Guid[] rgcatidImpl, int cRequired, Guid[] rgcatidReq, out IOPCEnumGUID ppenumClsid);

        void GetClassDetails(ref Guid clsid, out string ppszProgID, out string ppszUserType, out string ppszVerIndProgID);
    }

    public interface IOPCEnumGUID
    {
        /// <summary>Copies up to celt class ids into the buffer rgelt; pceltFetched tells how many.</summary>
        void Next(int celt, IntPtr rgelt, out int pceltFetched);
    }
}
