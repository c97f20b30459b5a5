namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Top of the equipment model tree; each item is a model.
    /// </summary>
    [ComImport, Guid("B0803419-0967-4143-AEBB-520943D2ABA9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface ISystemModelManager
    {
        [DispId(1)]
        int Count { [DispId(1)] get; [DispId(1)] set; }

        [DispId(2), PreserveSig]
        [return: MarshalAs(UnmanagedType.Interface)]
        SystemModel Item([MarshalAs(UnmanagedType.Struct)] object vIndex);
    }
}
