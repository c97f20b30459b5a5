/*
 * Handler signature matching OnMessageSetDestination, where bsDestination is an in-out BSTR that
 * the handler may replace.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DProjectEvents_OnMessageSetDestinationEventHandler([MarshalAs(UnmanagedType.BStr), In] string bsDestinationGuid, [MarshalAs(UnmanagedType.BStr), Out, In] ref string bsDestination);
}
