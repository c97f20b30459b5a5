namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Late-bound through IDispatch, so calls are dispatched by DispId and not by member order.
    /// </summary>
    [ComImport, Guid("0f3205bb-d8d5-11d1-9772-080009abb492"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface IApplication
    {
        /// <summary>
        /// PreserveSig means a failing HRESULT is not turned into an exception here.
        /// </summary>
        [DispId(5), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        Projects Projects();
    }
}
