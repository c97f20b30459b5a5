/*
 * A filter holds a time window and a set of archive variables, and Query returns the results as
 * ArchiveFilterVariables, each pairing a variable with its values.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface IArchiveFilter
    {
        [DispId(1)]
        ArchiveFilters Parent { [DispId(1)] get; [DispId(1)] set; }

        [DispId(2)]
        int StartTime { [DispId(2)] get; [DispId(2)] set; }

        [DispId(3)]
        int EndTime { [DispId(3)] get; [DispId(3)] set; }

        /// <summary>
        /// Success comes back as a bool result.
        /// </summary>
        [DispId(5), PreserveSig]
        bool AddArchiveVariable([MarshalAs(UnmanagedType.Interface)] ArchiveVariable ArchiveVariable);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7), PreserveSig]
        ArchiveFilterVariables Query();
    }
}
