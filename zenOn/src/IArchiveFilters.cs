/*
 * This collection holds an archive's filters, where CreateArchiveFilter returns a new filter and
 * DeleteArchiveFilter takes a VARIANT key and reports a bool result.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface IArchiveFilters
    {
        [DispId(1)]
        Archive Parent { [DispId(1)] get; [DispId(1)] set; }

        [DispId(2)]
        int Count { [DispId(2)] get; [DispId(2)] set; }

        [DispId(4), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveFilter CreateArchiveFilter();

        [DispId(5), PreserveSig]
        bool DeleteArchiveFilter([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
    }
}
