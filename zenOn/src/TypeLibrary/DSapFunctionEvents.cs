/*
 * Declares a dispatch-only COM event interface with three events, each bound by DispId and each
 * passing in the SapFunction the event concerns together with an enum value. The runtime supplies
 * all three bodies through InternalCall.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("C29A9850-DDF1-4B7C-B076-756F75D89450"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DSapFunctionEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1), PreserveSig]
        void CallFinished([MarshalAs(UnmanagedType.Interface), In] SapFunction obFunction, [In] tpSapError Error);
        [DispId(2), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActivityChanged([MarshalAs(UnmanagedType.Interface), In] SapFunction obFunction, [In] tpSapActivity Activity);
        /// <summary>
        /// Only ServerCall takes its tpSapError by reference, so the handler can set the error
        /// value reported back to the caller, while the other two events receive their enum by
        /// value.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void ServerCall([MarshalAs(UnmanagedType.Interface), In] SapFunction obFunction, [In, Out] ref tpSapError Error);
    }
}
