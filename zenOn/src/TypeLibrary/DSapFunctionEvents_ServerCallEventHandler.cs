/*
 * Handler signature matching ServerCall, where the handler may rewrite the tpSapError passed by
 * reference.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DSapFunctionEvents_ServerCallEventHandler([MarshalAs(UnmanagedType.Interface), In] SapFunction obFunction, [In, Out] ref tpSapError Error);
}
