/*
 * This is the top level of the system model, where Count and Item give indexed access to
 * SystemModelGroup objects and a string-path indexer reads or writes dynamic properties.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface ISystemModel
    {
        [DispId(1)]
        int Count { [DispId(1)] get; [DispId(1)] set; }

        [DispId(2), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        SystemModelGroup Item([MarshalAs(UnmanagedType.Struct)] object vIndex);
        /// <summary>
        /// IndexerName publishes the indexer as DynProperties, with the path passed as a BSTR and
        /// the value as a VARIANT.
        /// </summary>
        [IndexerName("DynProperties")]
        [DispId(0xfe)]
        object this[[MarshalAs(UnmanagedType.BStr)] string bsPath] { [DispId(0xfe), PreserveSig][return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0xfe), PreserveSig][param: MarshalAs(UnmanagedType.Struct)] set; }
    }
}
