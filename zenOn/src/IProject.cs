/*
 * A project offers its name, and each method returns the object for one subsystem, which is the
 * root of the other interfaces, such as Archives for the archive filter chain and
 * SystemModelManager for the system model.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this GUID binds the interface to the existing COM type, and
    /// InterfaceIsIDispatch routes every call through IDispatch by the DispId on each member.
    /// </summary>
    [ComImport, Guid("0f3205b8-d8d5-11d1-9772-080009abb492"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProject
    {
        [DispId(2)]
        string Name { [DispId(2)] get; [DispId(2)] set; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6), PreserveSig]
        Variables Variables();

        [DispId(8), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        OnlineVariables OnlineVariables();

        [DispId(0x12), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        Alarm Alarm();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x11), PreserveSig]
        Cel Cel();

        [DispId(10), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        Archives Archives();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x5d), PreserveSig]
        SystemModelManager SystemModelManager();
    }
}
