/*
 * Exposes an archive through dispatch: its name, a batch index, and the entry points to its
 * filters and its archived variables.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface IArchive
    {
        [DispId(3)]
        string Name { [DispId(3)] get; [DispId(3)] set; }

        /// <summary>
        /// This property is read-only, and its VARIANT result is typed dynamic, so members are
        /// resolved at runtime.
        /// </summary>
        [DispId(33)]
        dynamic BatchIndex { [return: MarshalAs(UnmanagedType.Struct)][DispId(33), PreserveSig] get; }

        [DispId(9), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveFilters ArchiveFilters();

        [DispId(10), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveVariables ArchiveVariables();
    }
}
