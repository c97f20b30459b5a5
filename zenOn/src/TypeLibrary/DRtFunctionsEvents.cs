/*
 * Declares a dispatch-only COM event interface with a single event, bound by DispId 1, that hands
 * the handler an RtFunction interface as input only and whose body the runtime supplies.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F4C9B228-BDBD-4769-B12E-D85C2C32C802"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DRtFunctionsEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void PreFunctionExecute([MarshalAs(UnmanagedType.Interface), In] RtFunction obFunction);
    }
}
