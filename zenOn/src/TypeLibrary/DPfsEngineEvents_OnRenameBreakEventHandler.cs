/*
 * Handler signature that receives an old and a new name, both passed in as BSTR strings.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DPfsEngineEvents_OnRenameBreakEventHandler([MarshalAs(UnmanagedType.BStr), In] string strOld, [MarshalAs(UnmanagedType.BStr), In] string strNew);
}
