/*
 * Handler signature that receives a single string, marshaled in from COM as a BSTR.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DPfsEngineEvents_OnDeleteShiftEventHandler([MarshalAs(UnmanagedType.BStr), In] string strString);
}
