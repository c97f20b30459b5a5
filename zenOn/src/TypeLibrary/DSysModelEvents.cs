/*
 * Declares a dispatch-only COM event interface with one event, bound by DispId 1, that hands the
 * handler two input BSTR strings, bsGuid and bsName, neither of which is written back.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("942E00AE-5583-4D7D-884E-95690F3B0DF1"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DSysModelEvents
    {
        [PreserveSig, DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ModelGroupSelected([MarshalAs(UnmanagedType.BStr), In] string bsGuid, [In, MarshalAs(UnmanagedType.BStr)] string bsName);
    }
}
