/*
 * The result collection from ArchiveFilter.Query offers a Count, Item lookup, and a Parent link to
 * its filter.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface IArchiveFilterVariables
    {
        [DispId(1)]
        ArchiveFilter Parent { [DispId(1)] get; [DispId(1)] set; }

        [DispId(2)]
        int Count { [DispId(2)] get; [DispId(2)] set; }

        /// <summary>
        /// The key travels as a VARIANT, so it can hold a string or a number.
        /// </summary>
        [DispId(3), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveFilterVariable Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
    }
}
