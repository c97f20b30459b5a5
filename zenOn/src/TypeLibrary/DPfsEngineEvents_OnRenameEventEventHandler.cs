/*
 * Handler signature that receives two strings, strOld and strNew, both passed in as BSTRs.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DPfsEngineEvents_OnRenameEventEventHandler([MarshalAs(UnmanagedType.BStr), In] string strOld, [MarshalAs(UnmanagedType.BStr), In] string strNew);
}
