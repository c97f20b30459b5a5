/*
 * Declares a dispatch-only COM event interface whose fourteen methods are matched to callers by
 * DispId, not by declaration order, so each DispId must stay equal to the one in the type library
 * that the Guid identifies. The runtime supplies every body through InternalCall, and PreserveSig
 * keeps the void signatures exactly as declared. Twelve events carry no data, and the two that do
 * pass a value by reference that the handler can write back.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0F3205B9-D8D5-11D1-9772-080009ABB492"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DProjectEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1), PreserveSig]
        void Active();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), PreserveSig]
        void Inactive();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3), PreserveSig]
        void ServerToSb();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), PreserveSig]
        void SbToServer();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5), PreserveSig]
        void FirePreReload();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6), PreserveSig]
        void FirePostReload();
        /// <summary>
        /// pvData is marshaled as a VARIANT and passed by reference, so a value the handler assigns
        /// goes back to the COM caller, while strSource and lId are input only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7), PreserveSig]
        void OnNetReceive([MarshalAs(UnmanagedType.BStr), In] string strSource, [In] int lId, [MarshalAs(UnmanagedType.Struct), In, Out] ref object pvData);
        /// <summary>
        /// TypeLibFunc 0x40 is the hidden bit of TypeLibFuncFlags, so this event and the five VSTA
        /// events below it are marked hidden in the type library but can still be called by DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), PreserveSig, DispId(8)]
        void OnPreVSTADebugStart();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9), TypeLibFunc((short) 0x40), PreserveSig]
        void OnVSTADebugStart();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(10), PreserveSig]
        void OnPreVSTADebugStop();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, TypeLibFunc((short) 0x40), DispId(11)]
        void OnVSTADebugStopped();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, TypeLibFunc((short) 0x40)]
        void OnPreVSTAUpdate();
        [TypeLibFunc((short) 0x40), DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void OnPostVSTAUpdate();
        /// <summary>
        /// bsDestination is an in-out BSTR: the handler receives the current value, and any string
        /// it assigns replaces that value for the caller, while bsDestinationGuid is input only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14), PreserveSig]
        void OnMessageSetDestination([MarshalAs(UnmanagedType.BStr), In] string bsDestinationGuid, [MarshalAs(UnmanagedType.BStr), In, Out] ref string bsDestination);
    }
}
