/*
 * Declares IDispatch-only COM interfaces that let .NET code drive a COM server through late
 * binding, one call per DispId, with no managed bodies. InterfaceType 2 is InterfaceIsIDispatch,
 * so each call is routed by its DispId rather than by its position in the interface. Most
 * interfaces share a trio of dynamic-property members (0x108 enumerate, 0xfe get and set) keyed by
 * a path string. Object graphs are reached by navigation: a collection's Item or a factory method
 * returns another interface, for example filter to filter variables to a values block, or archive
 * variable to Variable.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    [ComImport, Guid("0F3205BB-D8D5-11D1-9772-080009ABB492"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public partial interface IApplication
    {
        /// <summary>
        /// The runtime packs bsPath into a BSTR, invokes DispId 0x108 and hands back whatever
        /// VARIANT the server returns, unwrapped to an object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x108), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_DynPropertiesEnum([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// This getter shares DispId 0xfe with set_DynProperties, so both reach the same dispatch
        /// member and bsPath selects the property; renumbering either one breaks the pairing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0xfe), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// p1 is sent as a VARIANT, so any value convertible to one can be passed; use the same
        /// bsPath that the getter reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xfe)]
        void set_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath, [In, MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// The call takes no arguments and returns nothing; a failing result from the server is
        /// raised as an exception instead of being returned.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Activate();
        /// <summary>
        /// TypeLibFunc 0x40 is FHidden, which only hides the member from type-library browsers and
        /// still lets it be called; strProjectName is typed object because it is marshaled as a
        /// VARIANT.
        /// </summary>
        [DispId(9), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrepareModeless([In, MarshalAs(UnmanagedType.BStr)] string strFormName, [In, MarshalAs(UnmanagedType.Struct)] object strProjectName);
        /// <summary>
        /// dispUserForm is marshaled as a raw IDispatch pointer, so the object passed must be
        /// reachable through IDispatch.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb)]
        void Modeless([In, MarshalAs(UnmanagedType.IDispatch)] object dispUserForm);
        /// <summary>
        /// Also hidden, and takes the same IDispatch-marshaled form argument as Modeless.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MDIChild([In, MarshalAs(UnmanagedType.IDispatch)] object dispUserForm);
        /// <summary>
        /// lPath crosses as the enum's integer value; the BSTR result is converted to a managed
        /// string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_zenOnPath(tpZenPathType lPath);
        /// <summary>
        /// bsText is sent as a BSTR, and tpStyle as the integer value of its enum member.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DebugPrint([In, MarshalAs(UnmanagedType.BStr)] string bsText, tpDebugPrintStyle tpStyle);
    }

    [ComImport, InterfaceType((short) 2), Guid("449330D9-EF62-11D3-A1C0-080009FD837F"), TypeLibType((short) 0x1000)]
    public partial interface IArchive
    {
        /// <summary>
        /// These three members reuse the same DispIds as on IApplication, so late-bound code can
        /// read dynamic properties in the same way on both interfaces.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x108), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_DynPropertiesEnum([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0xfe), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xfe)]
        void set_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath, [In, MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// Adds and removes archive entries by name or ID, and reads them by name or position through
    /// Item together with Count.
    /// </summary>
    [ComImport, Guid("FFC61BDC-CE62-4685-A665-93A53F595768"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface IArchiveED
    {
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x108), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_DynPropertiesEnum([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xfe)]
        object get_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(0xfe), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath, [In, MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// vNameOrID is a VARIANT, so a name string or a numeric ID can be given; pSourceArchive
        /// crosses as an interface pointer, and the added entry is returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ArchiveVarED AddVariable([In, MarshalAs(UnmanagedType.Struct)] object vNameOrID, tpArvVarCal tpCalculation, [In, MarshalAs(UnmanagedType.Interface)] ArchiveED pSourceArchive);
        /// <summary>
        /// The server's answer is returned as a bool instead of being raised as an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        bool RemoveVariable([In, MarshalAs(UnmanagedType.Struct)] object vNameOrID);
        /// <summary>
        /// vNameOrPos is a VARIANT, so a string is taken as a name and a number as a position.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ArchiveVarED Item([In, MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        /// <summary>
        /// Count is exposed as a method, so callers must invoke it.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Count();
        /// <summary>
        /// The outcome of the import is returned as a short value.
        /// </summary>
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short ImportArvTemplate([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    [ComImport, InterfaceType((short) 2), TypeLibType((short) 0x1000), Guid("449330E5-EF62-11D3-A1C0-080009FD837F")]
    public partial interface IArchiveFilter
    {
        /// <summary>
        /// Takes the same VARIANT name-or-position argument as ItemArchiveVariable.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool RemoveArchiveVariable([In, MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        /// <summary>
        /// Returns the matching variable as an interface pointer typed to the ArchiveVariable
        /// coclass.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ArchiveVariable ItemArchiveVariable([In, MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        /// <summary>
        /// This is the entry point to the filter's variable collection, which
        /// IArchiveFilterVariables then searches by ID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        ArchiveFilterVariables ArchiveFilterVariables();
        /// <summary>
        /// The server's answer is returned as a bool.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ApplyChanges();
        /// <summary>
        /// Both arguments are passed as VARIANTs by reference in both directions, so the server can
        /// replace them; callers must pass assignable variables and read the new contents after the
        /// call.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool QueryBlock([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vPvIDs, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValues);
        /// <summary>
        /// Count, vIDs and vNames are all by-reference in/out parameters, so they are read back
        /// after the call together with the bool result.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ArchiveFilterVariablesInfo([In, Out] ref int Count, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vIDs, [In, MarshalAs(UnmanagedType.Struct), Out] ref object vNames);
        /// <summary>
        /// Same by-reference pattern as ArchiveFilterVariablesInfo, with vProjects and
        /// vCalculations added as further in/out VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        bool ArchiveFilterVariablesInfoEx([In, Out] ref int Count, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vIDs, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vNames, [MarshalAs(UnmanagedType.Struct), Out, In] ref object vProjects, [Out, In, MarshalAs(UnmanagedType.Struct)] ref object vCalculations);
        /// <summary>
        /// The Ex form of QueryBlock, with project and calculation VARIANTs passed in the same
        /// in/out way as IDs and values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        bool QueryBlockEx([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vProjects, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vPvIDs, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vCalculations, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValues);
    }

    [ComImport, Guid("449330EB-EF62-11D3-A1C0-080009FD837F"), TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public partial interface IArchiveFilterVariable
    {
        /// <summary>
        /// The block comes back as a single VARIANT, unwrapped to an object that the caller has to
        /// cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        object ArchiveValuesBlock();
    }

    [ComImport, InterfaceType((short) 2), Guid("449330E8-EF62-11D3-A1C0-080009FD837F"), TypeLibType((short) 0x1000)]
    public partial interface IArchiveFilterVariables
    {
        /// <summary>
        /// vVariableId is a VARIANT, and the result is typed to the ArchiveFilterVariable coclass.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ArchiveFilterVariable ItemById([In, MarshalAs(UnmanagedType.Struct)] object vVariableId);
        /// <summary>
        /// The Ex overload narrows the lookup by project name and calculation, each passed as a
        /// VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ArchiveFilterVariable ItemByIdEx([In, MarshalAs(UnmanagedType.Struct)] object vVariableId, [In, MarshalAs(UnmanagedType.Struct)] object vProjectName, [In, MarshalAs(UnmanagedType.Struct)] object vCalculation);
    }

    [InterfaceType((short) 2), Guid("449330E2-EF62-11D3-A1C0-080009FD837F"), TypeLibType((short) 0x1000), ComImport]
    public partial interface IArchiveFilters
    {
        /// <summary>
        /// vNameOrPos is a VARIANT, so a filter can be picked by name or by position.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ArchiveFilter Item([In, MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
    }

    [TypeLibType((short) 0x1000), InterfaceType((short) 2), Guid("449330F1-EF62-11D3-A1C0-080009FD837F"), ComImport]
    public partial interface IArchiveValue
    {
        /// <summary>
        /// The same dynamic-property trio and DispIds as on the other interfaces.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x108), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_DynPropertiesEnum([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xfe)]
        object get_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(0xfe), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath, [In, MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// The server's answer is returned as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        bool SetModified();
    }

    /// <summary>
    /// Values are read through Item, added through the CreateArchiveValue factory and removed by
    /// name or position.
    /// </summary>
    [TypeLibType((short) 0x1000), Guid("449330EE-EF62-11D3-A1C0-080009FD837F"), InterfaceType((short) 2), ComImport]
    public interface IArchiveValues
    {
        /// <summary>
        /// The VARIANT argument lets a name or a position select the value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ArchiveValue Item([In, MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        /// <summary>
        /// Takes no arguments and returns the new value as an ArchiveValue interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        ArchiveValue CreateArchiveValue();
        /// <summary>
        /// Uses the same name-or-position VARIANT as Item and reports the result as a bool.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteArchiveValue([In, MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
    }

    /// <summary>
    /// Declares only the dynamic-property trio, so entries returned by IArchiveED.AddVariable or
    /// Item are configured through path-keyed get and set calls.
    /// </summary>
    [ComImport, Guid("01872B39-5FB5-4CC2-AA19-D513480B7AF8"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface IArchiveVarED
    {
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x108), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_DynPropertiesEnum([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xfe)]
        object get_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(0xfe), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_DynProperties([In, MarshalAs(UnmanagedType.BStr)] string bsPath, [In, MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// Connects an archive variable to its Variable object.
    /// </summary>
    [TypeLibType((short) 0x1000), Guid("449330DF-EF62-11D3-A1C0-080009FD837F"), ComImport, InterfaceType((short) 2)]
    public interface IArchiveVariable
    {
        /// <summary>
        /// Declared as a method, so callers invoke it to get the Variable interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        Variable Variable();
    }
}
