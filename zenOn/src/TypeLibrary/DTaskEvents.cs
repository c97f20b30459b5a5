/*
 * Declares a dispatch-only COM event interface with four events bound by DispIds 1 to 4. The
 * runtime supplies each body through InternalCall, and the events are dispatched by these ids
 * rather than by declaration order.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("32748DA6-8990-40C7-B084-C52E2DD9EFE7"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DTaskEvents
    {
        [DispId(1), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Init();
        [PreserveSig, DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Main();
        /// <summary>
        /// Timer is the only one of the four events that carries data, an int lId passed in by
        /// value.
        /// </summary>
        [DispId(3), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Timer([In] int lId);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Exit();
    }
}
