/*
 * Application entry point, where Projects returns the project collection as a COM interface
 * pointer.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface IApplication
    {
        [DispId(5), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        Projects Projects();
    }
}
