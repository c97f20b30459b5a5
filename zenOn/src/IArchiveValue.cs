/*
 * One archived sample has its time, value and status, and Parent links to the ArchiveValues
 * collection that holds it.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface IArchiveValue
    {
        [DispId(1)]
        ArchiveValues Parent { [DispId(1)] get; [DispId(1)] set; }

        [DispId(2)]
        int Time { [DispId(2)] get; [DispId(2)] set; }

        /// <summary>
        /// Value is a plain object, so any VARIANT payload can come back.
        /// </summary>
        [DispId(4)]
        object Value { [DispId(4)] get; [DispId(4)] set; }

        [DispId(5)]
        int Status { [DispId(5)] get; [DispId(5)] set; }
    }
}
