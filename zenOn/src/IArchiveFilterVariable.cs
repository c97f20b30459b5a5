/*
 * One entry of a query result pairs an ArchiveVariable with its ArchiveValues, and Parent links
 * back to the holding collection.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface IArchiveFilterVariable
    {
        [DispId(1)]
        ArchiveFilterVariables Parent { [DispId(1)] get; [DispId(1)] set; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), PreserveSig]
        ArchiveVariable ArchiveVariable();

        [DispId(3), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveValues ArchiveValues();
    }
}
