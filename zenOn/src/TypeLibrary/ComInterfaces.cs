/*
 * Declares managed views of a family of COM dispatch interfaces so that .NET code can call a COM
 * server late-bound. Every call goes through IDispatch::Invoke using the member's DispId, and the
 * runtime supplies the implementation, so no member has a managed body. Collection interfaces hand
 * out item objects through Item, ItemById, FolderItem, FileItem or Create, and those results
 * arrive as wrapped interface pointers of the declared interop types. Many item interfaces share a
 * DynProperties getter and setter keyed by a path string, plus a DynPropertiesEnum getter. Strings
 * cross as BSTR, and object parameters and results cross as VARIANT.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace zenOn
{
    /// <summary>
    /// Casting a COM object to this interface makes the runtime query the server for the interface
    /// id in the Guid attribute. If the object does not answer that query, the cast throws
    /// InvalidCastException, so the Guid must stay exactly as the server defines it.
    /// </summary>
    [ComImport]
    [Guid("59CD09E8-EFC7-492E-8139-85060B0948AF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IFileManager
    {
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper of the declared
        /// type FolderItem. The lModule argument is marshalled according to its declared type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FileManagerFolder FolderItem(tpModulePaths lModule);
    }

    /// <summary>
    /// The members use consecutive DispIds 257 to 263 and take no arguments. Each one therefore
    /// acts on whatever item the server object behind this wrapper represents.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("7CB850DB-0C81-425F-A854-E3B191B0B188")]
    public interface IFileManagerFileItem
    {
        /// <summary>
        /// The bool comes back as the VARIANT result of Invoke and is converted to a managed bool.
        /// What true or false reports is decided by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(257)]
        bool Get();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(258)]
        bool CheckOut();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(259)]
        bool CheckIn();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(260)]
        bool UndoCheckOut();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(261)]
        bool IsLocked();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(262)]
        bool IsCheckedOut();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(263)]
        bool IsDifferent();
    }

    /// <summary>
    /// The DispIds here are declared out of numeric order (3, 8, 9, 4, 11, 12). That is harmless,
    /// because dispatch calls are matched by DispId rather than by position in a vtable. Members
    /// may be reordered, but their DispIds must not change.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("84B5F219-72D1-4C59-8014-D3A997B53EB2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFileManagerFolder
    {
        /// <summary>
        /// FolderItem, FileItem, DeleteFile and DeleteFolder all select their target by an int
        /// position. AddItem and CreateFolder instead take a name passed as BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FileManagerFolder FolderItem(int lIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool AddItem([MarshalAs(UnmanagedType.BStr)] string bsFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool CreateFolder([MarshalAs(UnmanagedType.BStr)] string bsFolderName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FileManagerFileItem FileItem(int lIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool DeleteFile(int lIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        bool DeleteFolder(int lIndex);
    }

    /// <summary>
    /// The getter and setter share DispId 254, so both reach the same dispatch member on the
    /// server. The getter passes only the path. The setter passes the path and the new value.
    /// </summary>
    [ComImport]
    [Guid("39E05C7B-8FAE-4764-AE85-6E6071EBEAAE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFontItem
    {
        /// <summary>
        /// The VARIANT result is converted by its runtime type: a SAFEARRAY becomes a managed array
        /// and a dispatch pointer becomes a COM wrapper. Callers should check the object's type
        /// before casting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        /// <summary>
        /// p1 is converted to a VARIANT from its runtime type, for example int to VT_I4 and string
        /// to VT_BSTR. A null reference is sent as VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// All three lookups return FontItem: Item by position, ItemById by id, and Create from a font
    /// id. The DynProperties trio follows at the same DispIds that the item interfaces use.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F0408903-111E-4B46-B580-B4FD689F930C")]
    public interface IFontList
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FontItem Item(int lIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FontItem ItemById(int lId);

        /// <summary>
        /// Create is DispId 3 and ItemById is DispId 4. Swapping these numbers would still compile
        /// but would send each call to the other server member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FontItem Create(int lFontId);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// Export, Import and SingleExport name their file with a BSTR path and report the outcome as
    /// bool. Create takes no arguments and returns a new FontList wrapper.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D3A74D98-AB4B-44F6-84A8-7ED4B9E534B8")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IFontLists
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FontList Item(int lIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FontList Create();

        /// <summary>
        /// Because vIndexOrName is a VARIANT, an int and a string both marshal without overloads,
        /// as VT_I4 and VT_BSTR respectively. Which of the two the server accepts is up to the
        /// server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(265)]
        bool SingleExport([MarshalAs(UnmanagedType.Struct)] object vIndexOrName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(255)]
        bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(256)]
        bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
    }

    /// <summary>
    /// CreateDynProperty at DispId 253 sits beside the getter and setter pair at DispId 254. It
    /// takes only a path and reports success as bool.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D06E5F02-436B-4897-A848-2A569F6A207A")]
    public interface IInterlocking
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(253)]
        bool CreateDynProperty([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// Create, SingleExport, Export and Import each take a trailing bCommand flag. The same-named
    /// members of IFontLists do not have this flag. DispIds 255, 256 and 265 therefore carry a
    /// longer argument list here, and the flag must be supplied in the declared position.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F8A42630-1B40-48E4-A748-F3E15A25080C")]
    public interface IInterlockings
    {
        /// <summary>
        /// vItem crosses as a VARIANT, so any boxed value can be passed as the selector. The kinds
        /// of value the server resolves to an item are not fixed by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Interlocking Item([MarshalAs(UnmanagedType.Struct)] object vItem);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Interlocking Create([MarshalAs(UnmanagedType.BStr)] string bsName, bool bCommand);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(265)]
        bool SingleExport([MarshalAs(UnmanagedType.Struct)] object vIndexOrName, [MarshalAs(UnmanagedType.BStr)] string bsFileName, bool bCommand);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(255)]
        bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName, bool bCommand);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(256)]
        bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName, bool bCommand);
    }

    /// <summary>
    /// Item returns a FileManagerFileItem, while the other members address files by name. SetString
    /// and GetString take a file name and a key, whereas DeleteKey takes only a key.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("4AA3E7C0-EDB2-4139-8AFF-9342378111C2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILanguageTable
    {
        /// <summary>
        /// vID is a VARIANT, so the selector's managed runtime type decides which VARIANT type the
        /// server receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FileManagerFileItem Item([MarshalAs(UnmanagedType.Struct)] object vID);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool CreateFile([MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool DeleteFile([MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool SetString([MarshalAs(UnmanagedType.BStr)] string File, [MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// The BSTR result is copied into a managed string. A null BSTR from the server arrives as
        /// a null string, so callers should check for null before using the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetString([MarshalAs(UnmanagedType.BStr)] string File, [MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool DeleteKey([MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool ImportFile([MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool Save();
    }

    /// <summary>
    /// Besides the DynProperties trio, this interface adds two parameterless bool checks.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("EBAE3C67-E289-11D2-9863-080009ABB492")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ILimit
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);

        /// <summary>
        /// IsMin is DispId 34 and IsMax is DispId 33. These numbers, not the method names or their
        /// order, decide which server member runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        bool IsMin();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        bool IsMax();
    }

    /// <summary>
    /// Item takes an int index and returns a Limit wrapper. No name-based lookup is declared.
    /// </summary>
    [ComImport]
    [Guid("EBAE3C64-E289-11D2-9863-080009ABB492")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILimits
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Limit Item(int iIndex);
    }

    /// <summary>
    /// Only the two getters are declared here, with no set_DynProperties. Through this interface
    /// DynProperties can be read but not written.
    /// </summary>
    [ComImport]
    [Guid("C27F3752-C903-4E59-9BB9-EAD942ECA60E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMDITemplate
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B0112B77-F828-439D-BDBE-65532EE8AA65")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IMDITemplates
    {
        /// <summary>
        /// vPosOrName is a VARIANT, so one Item member covers both numeric and string selectors
        /// without overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MDITemplate Item([MarshalAs(UnmanagedType.Struct)] object vPosOrName);
    }

    /// <summary>
    /// Declares the same DynProperties getter, setter and enum getter as the other item interfaces,
    /// at the same DispIds 254 and 264.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("6623F86D-34BA-4694-BC9C-F2D42D9281F2")]
    public interface IMdiElement
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// The collection exposes only Item, so it declares no way to create, delete or export
    /// elements.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("8602D86C-1164-4D69-ACE9-CCC7D191EEA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMdiElements
    {
        /// <summary>
        /// vElementId is marshalled as a VARIANT. The result is wrapped as MdiElement, whose own
        /// members are declared elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MdiElement Item([MarshalAs(UnmanagedType.Struct)] object vElementId);
    }
}
