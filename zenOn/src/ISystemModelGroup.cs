/*
 * A group has the same shape as ISystemModel, and because Item returns SystemModelGroup again,
 * groups can nest and can be walked recursively.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface ISystemModelGroup
    {
        [DispId(1)]
        int Count { [DispId(1)] get; [DispId(1)] set; }

        [DispId(2), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        SystemModelGroup Item([MarshalAs(UnmanagedType.Struct)] object vIndex);
        /// <summary>
        /// This is the same DynProperties path indexer as on the model root, also under DispId
        /// 0xfe.
        /// </summary>
        [DispId(0xfe), IndexerName("DynProperties")]
        object this[[MarshalAs(UnmanagedType.BStr)] string bsPath] { [DispId(0xfe), PreserveSig][return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0xfe), PreserveSig][param: MarshalAs(UnmanagedType.Struct)] set; }
    }
}
