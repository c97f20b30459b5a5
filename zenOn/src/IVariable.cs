/*
 * Dispatch interface for one variable, giving its name, its IEC_TYPES data type, a DynProperties
 * path indexer, and a Value property that takes an optional index.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0f3205ca-d8d5-11d1-9772-080009abb492"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVariable
    {
        [DispId(3)]
        string Name { [DispId(3)] get; [DispId(3)] set; }

        [DispId(7)]
        IEC_TYPES DataType { [DispId(7)] get; [DispId(7)] set; }

        [DispId(0xfe), IndexerName("DynProperties")]
        dynamic this[[MarshalAs(UnmanagedType.BStr)] string bsPath] { [DispId(0xfe), PreserveSig][return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0xfe), PreserveSig][param: MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// A C# property cannot take an optional index, so Value appears as separate getter and
        /// setter methods, and SpecialName with the shared DispId 14 keeps them as one COM
        /// property.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(14), PreserveSig, SpecialName]
        object get_Value([Optional, MarshalAs(UnmanagedType.Struct)] object vIndex);
        /// <summary>
        /// vIndex may be omitted because it is Optional, and p1 carries the value to write as a
        /// VARIANT.
        /// </summary>
        [DispId(14), PreserveSig, SpecialName]
        void set_Value([Optional, MarshalAs(UnmanagedType.Struct)] object vIndex, [MarshalAs(UnmanagedType.Struct)] object p1);
    }
}
