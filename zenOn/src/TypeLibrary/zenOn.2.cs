/*
 * Declares late-bound COM interfaces from a type library. They cover SAP functions with their
 * parameters, tables and rows; schedule collections of functions, groups, switching periods,
 * switching points and variables; and runtime functions and their collection. Every interface is
 * imported as IDispatch, so each call is resolved through IDispatch by the member's DispId, not by
 * its name or declaration order. Objects form a tree: a functions collection creates or looks up a
 * function, its Parameters and Tables methods lead to collections, and a table leads to its rows.
 * Strings cross as BSTR, object arguments as VARIANT, and DateTime values as OLE Automation dates.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace zenOn
{
    /// <summary>
    /// Casting a COM object to this interface runs QueryInterface with this Guid, so the Guid must
    /// match the id the server registers or the cast fails.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("2379474A-D7A1-473B-8648-2C792AA08CDF")]
    public interface ISapFunction
    {
        /// <summary>
        /// Returns the function's parameter collection as an interface wrapper. Tables is the
        /// matching route to the table collection, where rows are filled.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapParameters Parameters();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapTables Tables();
        /// <summary>
        /// Reports its outcome as a tpSapError enum value rather than a bool. bReuseConnection is
        /// an optional VARIANT, so callers may leave it out and let the C# compiler supply the
        /// missing-argument marker.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        tpSapError Call([Optional][MarshalAs(UnmanagedType.Struct)] object bReuseConnection);
        /// <summary>
        /// Takes the same optional VARIANT as Call and returns the same enum, but under DispId 7.
        /// Switching between the two changes only which dispatch member the server runs.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        tpSapError CallAsync([Optional][MarshalAs(UnmanagedType.Struct)] object bReuseConnection);
        /// <summary>
        /// StartServer reports success as a bool, while StopServer is void and gives the caller no
        /// result to check.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool StartServer();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StopServer();
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("24984A2E-8494-4058-9849-A95DE96A1440")]
    public interface ISapFunctions
    {
        /// <summary>
        /// Creates a function entry under the given name and returns its wrapper, from which
        /// Parameters and Tables are reached.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapFunction CreateSapFunction([MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Deletion is by name only in this collection; the bool return is the only signal of
        /// whether it succeeded.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteSapFunction([MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The key is a VARIANT, so a string or a number can be passed. Which kinds the server
        /// accepts is decided on its side.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapFunction Item([MarshalAs(UnmanagedType.Struct)] object vID);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("E7E2D4EA-CE12-4A82-9BA1-625EC339FC25")]
    public interface ISapParameters
    {
        /// <summary>
        /// Both flags are optional VARIANTs and can be omitted; only Name is required to create a
        /// parameter.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapParameter CreateSapParameter([MarshalAs(UnmanagedType.BStr)] string Name, [Optional][MarshalAs(UnmanagedType.Struct)] object bOptional, [Optional][MarshalAs(UnmanagedType.Struct)] object bDefault);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteSapParameter([MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapParameter Item([MarshalAs(UnmanagedType.Struct)] object vID);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("5C2F334C-E939-4C2F-B0EA-1D4E0D4A64E4")]
    public interface ISapRows
    {
        /// <summary>
        /// AppendSapRow adds at the end with no argument. InsertSapRow places the new row at the
        /// given integer Index.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapRow AppendSapRow();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapRow InsertSapRow(int Index);
        /// <summary>
        /// Unlike insertion, which takes an integer position, deletion takes a BSTR name.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteSapRow([MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapRow Item([MarshalAs(UnmanagedType.Struct)] object vID);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("C3AAEE33-F64D-4145-8506-42617E456595")]
    public interface ISapTable
    {
        /// <summary>
        /// Gives the table's row collection. Rows are added and removed there, not on the table
        /// itself.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapRows Rows();
        /// <summary>
        /// Void, so the caller gets no confirmation that the table was emptied.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Clear();
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("1FE8689A-FC94-4962-962F-DAADAA123AFA")]
    public interface ISapTables
    {
        /// <summary>
        /// Only Name is required. bOptional is an optional VARIANT that may be left out.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapParameter CreateSapTable([MarshalAs(UnmanagedType.BStr)] string Name, [Optional][MarshalAs(UnmanagedType.Struct)] object bOptional);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteSapTable([MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// VARIANT-keyed lookup with the same DispId 3 used by the other collections' Item members.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SapTable Item([MarshalAs(UnmanagedType.Struct)] object vID);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D4B175EC-53FB-4173-B208-9CEC4B921875")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IScheduleFunctions
    {
        /// <summary>
        /// Takes a runtime-function interface pointer, such as one from the runtime functions
        /// collection, so a schedule entry refers to an existing function object.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleFunction Create([MarshalAs(UnmanagedType.Interface)] RtFunction Function);
        /// <summary>
        /// Schedule collections here address entries by integer Index only. Delete reports success
        /// as a bool.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Delete(int Index);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleFunction Item(int Index);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B8728778-C768-485B-8813-E975D01FF5B2")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IScheduleGroups
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleGroup Create();
        /// <summary>
        /// Groups can be addressed by name or by index. Each operation (duplicate, delete, get,
        /// rename) has one member per addressing form, each with its own DispId.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleGroup DuplicateByName([MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleGroup DuplicateByIndex(int Index);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteByName([MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteByIndex(int Index);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleGroup ItemByName([MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleGroup ItemByIndex(int Index);
        /// <summary>
        /// Renaming by name needs both the current and the new name. RenameByIndex below swaps the
        /// old name for a position.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool RenameByName([MarshalAs(UnmanagedType.BStr)] string OldName, [MarshalAs(UnmanagedType.BStr)] string NewName);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool RenameByIndex(int Index, [MarshalAs(UnmanagedType.BStr)] string NewName);
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("EBDA7FE3-BC3B-47DA-A76B-01377FC5989E")]
    public interface IScheduleSwitchingPeriods
    {
        /// <summary>
        /// Both DateTime arguments cross the dispatch boundary as OLE Automation dates, which are
        /// double-based day counts.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleSwitchingPeriod Create(DateTime StartTime, DateTime EndTime);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Delete(int Index);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleSwitchingPeriod Item(int Index);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("671E4582-AB21-4719-9A85-E7BE225B11F9")]
    public interface IScheduleSwitchingPoints
    {
        /// <summary>
        /// A switching point takes a single time, whereas a switching period above takes a start
        /// and an end.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleSwitchingPoint Create(DateTime Time);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Delete(int Index);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleSwitchingPoint Item(int Index);
    }

    [ComImport]
    [Guid("864F9C92-A7DC-4E85-AB08-534D17DD33A7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IScheduleVariables
    {
        /// <summary>
        /// SetValue is a VARIANT, so the value paired with the variable can be of any Automation
        /// type.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleVariable Create([MarshalAs(UnmanagedType.Interface)] Variable Variable, [MarshalAs(UnmanagedType.Struct)] object SetValue);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Delete(int Index);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScheduleVariable Item(int Index);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("EBAE3C73-E289-11D2-9863-080009ABB492")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IRtFunction
    {
        /// <summary>
        /// SpecialName marks this as a property getter. bsPath makes it an indexed property, read
        /// with the path as its index.
        /// </summary>
        [DispId(264)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// This getter and set_DynProperties below share DispId 254, making them the get and put
        /// halves of one indexed property. The runtime picks property-get or property-put by which
        /// accessor is called, so both must keep the same DispId.
        /// </summary>
        [DispId(254)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// Creates an entry at bsPath and returns a bool. The DynProperties accessors then read or
        /// write it by the same path.
        /// </summary>
        [DispId(253)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CreateDynProperty([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Start();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Parameter();
        /// <summary>
        /// Takes another runtime function as the source object to copy from.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Copy([MarshalAs(UnmanagedType.Interface)] RtFunction pSource);
        /// <summary>
        /// Get, CheckOut, CheckIn and UndoCheckOut use DispIds 15 to 18. The query members below
        /// are declared in a different order from their DispIds (IsCheckedOut is 21, IsDifferent is
        /// 20), which does not matter because dispatch goes by DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        bool Get();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        bool CheckOut();
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CheckIn();
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool UndoCheckOut();
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsLocked();
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsCheckedOut();
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsDifferent();
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("EBAE3C70-E289-11D2-9863-080009ABB492")]
    public interface IRtFunctions
    {
        /// <summary>
        /// The key is a VARIANT, so the caller passes a name string or a position number in one
        /// argument.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RtFunction Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        /// <summary>
        /// The new function's kind is chosen by the tpFunctionTypes enum, which is marshaled as its
        /// integer value.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RtFunction Create([MarshalAs(UnmanagedType.BStr)] string bsName, tpFunctionTypes tpFuncType);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Delete([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        /// <summary>
        /// Export takes only a file name. SingleExport (DispId 265) adds a VARIANT key to pick one
        /// function, and Import reads from a file name.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(255)]
        bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(265)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SingleExport([MarshalAs(UnmanagedType.Struct)] object vIndexOrName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(256)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
    }
}
