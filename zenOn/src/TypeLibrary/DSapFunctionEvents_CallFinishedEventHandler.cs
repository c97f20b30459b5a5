/*
 * Handler signature matching CallFinished, where the tpSapError value is input only.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DSapFunctionEvents_CallFinishedEventHandler([In, MarshalAs(UnmanagedType.Interface)] SapFunction obFunction, [In] tpSapError Error);
}
