/*
 * Handler signature that receives two strings, strOld and strNew, marshaled in from COM as BSTRs.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DPfsEngineEvents_OnRenameTimeModellEventHandler([MarshalAs(UnmanagedType.BStr), In] string strOld, [MarshalAs(UnmanagedType.BStr), In] string strNew);
}
