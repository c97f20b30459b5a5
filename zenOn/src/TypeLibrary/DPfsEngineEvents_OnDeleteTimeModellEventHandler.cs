/*
 * Handler signature that receives a single string argument, marshaled in from COM as a BSTR.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DPfsEngineEvents_OnDeleteTimeModellEventHandler([MarshalAs(UnmanagedType.BStr), In] string strString);
}
