/*
 * Handler signature matching ModelGroupSelected, which receives both strings as input BSTRs.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DSysModelEvents_ModelGroupSelectedEventHandler([MarshalAs(UnmanagedType.BStr), In] string bsGuid, [MarshalAs(UnmanagedType.BStr), In] string bsName);
}
