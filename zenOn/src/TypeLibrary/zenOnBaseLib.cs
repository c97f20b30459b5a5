/*
 * Declares COM dispatch interfaces that let managed code call objects implemented outside .NET.
 * Each call is resolved at run time through IDispatch by the DispId on the member, so the DispIds
 * must match the COM object; declaration order does not matter. Strings are passed as BSTR, object
 * parameters and results as VARIANT, and object results as COM interface references.
 * IBatchUnitsConfig, ICelItems and IDrivers look up or create item objects. Five of the eight
 * interfaces share the same DynProperties accessor pair at DispId 0xfe and DynPropertiesEnum at
 * 0x108.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every interface here carries the same attributes. ComImport marks a type defined by COM, and
    /// Guid is the interface identifier the object is queried for, so it must stay as given.
    /// TypeLibType 0x1000 is the dispatchable flag. InterfaceType 2 means dispatch-only, so the
    /// runtime assumes no vtable layout and binds each member by DispId.
    /// </summary>
    [ComImport, Guid("943123CE-73AC-4DEF-BD97-6D2682421F75"), TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface IBatchUnitsConfig
    {
        /// <summary>
        /// Export and Import each take an XML file name as a BSTR and return the bool that the COM
        /// object reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        bool Export([MarshalAs(UnmanagedType.BStr)] string bstrXmlFileName);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Import([MarshalAs(UnmanagedType.BStr)] string bstrXmlFileName);
        /// <summary>
        /// The three single exports address one unit by id, by index or by name and write it to the
        /// given XML file.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        bool SingleExportById(int lUnitId, [MarshalAs(UnmanagedType.BStr)] string bstrXmlFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        bool SingleExportByIndex(int lUnitIndex, [MarshalAs(UnmanagedType.BStr)] string bstrXmlFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        bool SingleExportByName([MarshalAs(UnmanagedType.BStr)] string bstrUnitName, [MarshalAs(UnmanagedType.BStr)] string bstrXmlFileName);
        /// <summary>
        /// The deletes use the same id, index and name addressing. Id and index are both plain
        /// ints, so passing one where the other is meant still compiles but targets a different
        /// unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        bool DeleteById(int lUnitId);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        bool DeleteByIndex(int lUnitIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        bool DeleteByName([MarshalAs(UnmanagedType.BStr)] string bstrUnitName);
        /// <summary>
        /// The lookups mirror the id, index and name addressing and return a BatchUnitConfig
        /// marshalled as a COM interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchUnitConfig ItemById(int lUnitId);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchUnitConfig ItemByIndex(int lUnitIndex);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchUnitConfig ItemByName([MarshalAs(UnmanagedType.BStr)] string bstrUnitName);
    }

    [ComImport, Guid("8223316B-142A-11D3-9888-080009ABB492"), TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface ICel
    {
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WriteCelString([MarshalAs(UnmanagedType.BStr)] string strCelString);
        /// <summary>
        /// WriteCelStringEx extends WriteCelString with a name, two int codes, a value and a
        /// status. Value is marshalled as a VARIANT, so any variant-compatible value can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void WriteCelStringEx([MarshalAs(UnmanagedType.BStr)] string strCelString, [MarshalAs(UnmanagedType.BStr)] string szPvName, int iGroup, int iClass, [MarshalAs(UnmanagedType.Struct)] object Value, int Status);
        /// <summary>
        /// WriteCelStringTimestamp takes the same parameters as WriteCelStringEx plus an int time
        /// and a separate millisecond part typed as short. Its DispId 7 sits between 4 and 5
        /// without conflict, because binding is by id.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WriteCelStringTimestamp([MarshalAs(UnmanagedType.BStr)] string strCelString, [MarshalAs(UnmanagedType.BStr)] string szPvName, int iGroup, int iClass, [MarshalAs(UnmanagedType.Struct)] object Value, int Status, int Time, short TimeMilliSec);
        /// <summary>
        /// CelItems takes a filter string and returns a CelItems collection as an interface
        /// reference.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CelItems CelItems([MarshalAs(UnmanagedType.BStr)] string strFilter);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void ResetQueryFilter();
        /// <summary>
        /// CelItemsAsXml takes a filter string like CelItems but returns a BSTR instead of an
        /// interface.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CelItemsAsXml([MarshalAs(UnmanagedType.BStr)] string strFilter);
        /// <summary>
        /// get_DynProperties and set_DynProperties share DispId 0xfe. With SpecialName they form
        /// one property indexed by bsPath. IDispatch tells a read from a write by the invoke flag,
        /// not by the id, so both accessors must keep the same DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xfe), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xfe), SpecialName]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// DynPropertiesEnum at 0x108 has only a get accessor, so it can be read but not assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x108), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
    }

    [ComImport, Guid("2C95C732-61F1-4F11-A517-577A791BB340"), TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface ICelItem
    {
        /// <summary>
        /// ICelItem lists the getter, the enum and the setter in a different order from ICel. This
        /// is harmless because the DispIds, not the order, decide which member is invoked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xfe), SpecialName]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [DispId(0x108), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xfe), SpecialName]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    [ComImport, Guid("A8F4DD39-8109-4989-9927-8EEE20270F2D"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface ICelItems
    {
        /// <summary>
        /// Item takes its index as a VARIANT, so the caller can pass any variant-compatible key.
        /// The COM object decides which kinds it accepts.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CelItem Item([MarshalAs(UnmanagedType.Struct)] object vIndex);
    }

    [ComImport, InterfaceType((short) 2), Guid("6B490BBD-F73F-41AF-BFB4-26BAD06DBD4B"), TypeLibType((short) 0x1000)]
    public interface IColorPalettes
    {
        /// <summary>
        /// SingleExport receives vIndexOrName as a VARIANT, so one parameter can carry either a
        /// number or a string. The bool result comes from the COM object.
        /// </summary>
        [DispId(0x109), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SingleExport([MarshalAs(UnmanagedType.Struct)] object vIndexOrName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xff)]
        bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(0x100), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(0x108), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(0xfe), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(0xfe), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// CreateDynProperty at DispId 0xfd takes a property path and reports a bool result.
        /// </summary>
        [DispId(0xfd), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CreateDynProperty([MarshalAs(UnmanagedType.BStr)] string bsPath);
    }

    [ComImport, Guid("DDFA9DD5-33E6-4FE9-8B14-41222530DB89"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface IComplexItem
    {
        [DispId(0x108), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(0xfe), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xfe), SpecialName]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// MoveItemUp and MoveItemDown take no arguments and act on the item this interface refers
        /// to, returning a bool.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool MoveItemUp();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool MoveItemDown();
    }

    [ComImport, TypeLibType((short) 0x1000), Guid("FBB7B2E4-E104-11D2-9863-080009ABB492"), InterfaceType((short) 2)]
    public interface IDriver
    {
        [DispId(0x108), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(0xfe), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [SpecialName, DispId(0xfe), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// Get, CheckOut, CheckIn, UndoCheckOut and the three Is queries take no arguments and each
        /// return a bool from the driver object.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Get();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        bool CheckOut();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        bool CheckIn();
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool UndoCheckOut();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        bool IsLocked();
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsCheckedOut();
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsDifferent();
        /// <summary>
        /// SupportsChannel pairs a tpKanaltypes enum value with a VarType interface reference and
        /// returns whether the driver reports support.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SupportsChannel(tpKanaltypes ChannelType, [MarshalAs(UnmanagedType.Interface)] VarType ObVarType);
        /// <summary>
        /// OpenConfig and CloseConfig are separate dispatch calls. CloseConfig passes bSave as a
        /// bool argument with the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        bool OpenConfig();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        bool CloseConfig(bool bSave);
        /// <summary>
        /// bsResult is passed by reference as a BSTR, so the COM object can write a new string back
        /// into the caller's variable. The caller must supply a variable, not a literal.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Browse([MarshalAs(UnmanagedType.BStr)] string bsFilter, [MarshalAs(UnmanagedType.BStr)] ref string bsResult);
    }

    [ComImport, Guid("FBB7B2E1-E104-11D2-9863-080009ABB492"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface IDrivers
    {
        /// <summary>
        /// Item takes vID as a VARIANT and returns a Driver interface reference.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Driver Item([MarshalAs(UnmanagedType.Struct)] object vID);
        /// <summary>
        /// CreateDriver takes a name and an executable name as BSTRs and returns the new Driver as
        /// an interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Driver CreateDriver([MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strEXEName);
        /// <summary>
        /// CreateDriverEx adds bShowDlg. It is declared before DeleteDriver even though its DispId
        /// 6 is higher than DeleteDriver's 5; this works because binding ignores order.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Driver CreateDriverEx([MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strEXEName, bool bShowDlg);
        /// <summary>
        /// DeleteDriver addresses a driver only by name, and it returns a bool rather than the
        /// removed object.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteDriver([MarshalAs(UnmanagedType.BStr)] string strName);
    }
}
