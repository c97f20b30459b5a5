/*
 * Handler signature matching PreFunctionExecute, which receives the RtFunction object as input.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRtFunctionsEvents_PreFunctionExecuteEventHandler([In, MarshalAs(UnmanagedType.Interface)] RtFunction obFunction);
}
