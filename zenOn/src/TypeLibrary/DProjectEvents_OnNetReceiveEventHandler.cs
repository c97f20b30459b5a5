/*
 * Handler signature matching OnNetReceive, where pvData is an in-out VARIANT that the handler may
 * change.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DProjectEvents_OnNetReceiveEventHandler([MarshalAs(UnmanagedType.BStr), In] string strSource, [In] int lId, [MarshalAs(UnmanagedType.Struct), In, Out] ref object pvData);
}
