/*
 * Declares managed views of COM automation objects so .NET code can drive a zenOn server. They
 * cover dispatch interfaces for a graph of nodes, edges and graph elements, dispatch interfaces
 * for alarms and their items, and runtime-callable coclass wrappers for a file manager, its
 * folders and files, and font lists. No member has a body: each call is forwarded to the COM
 * object, and on the dispatch interfaces it is routed by the DispId on the member. Objects
 * returned by one call, such as a node from the engine or an alarm item from a collection, are
 * what the next call is made on, so navigation runs from engine or list down to item. Strings
 * cross as BSTRs, object arguments and results as VARIANTs, and returned objects as interface
 * pointers wrapped in runtime callable wrappers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace zenOn
{
    /// <summary>
    /// The Guid is the interface ID the runtime asks for. With InterfaceIsIDispatch each member is
    /// invoked through IDispatch by its DispId rather than by vtable slot, so the DispId values,
    /// not the declaration order, must match the server's type library.
    /// </summary>
    [ComImport]
    [Guid("95855271-2F7B-469d-8C2E-8D18DD774585")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IALCEngine
    {
        /// <summary>
        /// Returns the node at lIndex as a COM interface pointer. The Item accessors on this
        /// interface take an int index, while the Find methods below locate an element by name or
        /// reference instead.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCNode NodeItem(int lIndex);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCEdge EdgeItem(int lIndex);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCGraphElem GraphElemItem(int lIndex);
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCGraphAlias GraphAliasItem(int lIndex);
        /// <summary>
        /// Looks an element up by the BSTR picture name together with the numeric element ID. Both
        /// values travel to the server and the match is made there; FindEdge below takes the same
        /// pair.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCNode FindNode([MarshalAs(UnmanagedType.BStr)] string bsPicture, int lElementID);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCEdge FindEdge([MarshalAs(UnmanagedType.BStr)] string bsPicture, int lElementID);
        /// <summary>
        /// Identifies the node by a single reference string instead of a picture name and ID pair;
        /// FindEdgeByRef does the same for edges.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCNode FindNodeByRef([MarshalAs(UnmanagedType.BStr)] string bsElemRef);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCEdge FindEdgeByRef([MarshalAs(UnmanagedType.BStr)] string bsElemRef);
        /// <summary>
        /// Passes a Variable COM object as an interface pointer and gets nothing back, so the
        /// outcome can only be observed through later calls. AckShortFault below has the same shape
        /// under DispId 11.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AckGroundFault([MarshalAs(UnmanagedType.Interface)] Variable pVariable);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AckShortFault([MarshalAs(UnmanagedType.Interface)] Variable pVariable);
    }

    /// <summary>
    /// Dispatch interface with a single member that returns an edge from the node by int index, the
    /// node-level counterpart of the engine's EdgeItem.
    /// </summary>
    [ComImport]
    [Guid("EE43BC00-5680-4643-B41A-98CE2E45EC3C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IALCNode
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCEdge EdgeItem(int lIndex);
    }

    /// <summary>
    /// Both accessors return ALCGraphElem again, so a caller can step from one graph element to
    /// another through Node1Item or Node2Item and keep going with the same interface.
    /// </summary>
    [ComImport]
    [Guid("8CB7145C-D89F-4070-9893-9FD8C5188B4C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IALCGraphElem
    {
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCGraphElem Node1Item(int lIndex);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ALCGraphElem Node2Item(int lIndex);
    }

    /// <summary>
    /// Its DynProperties members reuse DispIds 264 and 254, as do IAlarmItem and the font wrappers.
    /// This is allowed because DispIds are resolved separately for each interface.
    /// </summary>
    [ComImport]
    [Guid("82233168-142A-11D3-9888-080009ABB492")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IAlarm
    {
        /// <summary>
        /// SpecialName with the get_ prefix makes this the getter of an indexed property keyed by
        /// the BSTR path. The value comes back as a VARIANT, so the caller has to cast the object
        /// to whatever type the server put in it.
        /// </summary>
        [DispId(264)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// Paired with get_DynProperties under the same DispId 254 because COM tells a property get
        /// from a put by invoke kind, not by ID. p1 carries the new value as a VARIANT.
        /// </summary>
        [DispId(254)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// Returns an AlarmItems collection for strFilter. AlarmItemsAsXml below takes the same
        /// filter string but returns one BSTR of text instead of COM objects.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AlarmItems AlarmItems([MarshalAs(UnmanagedType.BStr)] string strFilter);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ResetQueryFilter();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AlarmItemsAsXml([MarshalAs(UnmanagedType.BStr)] string strFilter);
    }

    [ComImport]
    [Guid("82233171-142A-11D3-9888-080009ABB492")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IAlarmItem
    {
        [DispId(264)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// Returns a Variable object, the same interface type that the engine's AckGroundFault and
        /// AckShortFault accept.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable Variable();
        /// <summary>
        /// FHidden marks this member as hidden in the type library, so object browsers normally
        /// leave it out, but it stays callable through DispId 20.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Quit();
        /// <summary>
        /// Acknowledge, Delete and Quit report their outcome only as a bool, so a false result has
        /// to be checked by the caller.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Acknowledge();
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Delete();
    }

    [ComImport]
    [Guid("8223316E-142A-11D3-9888-080009ABB492")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IAlarmItems
    {
        /// <summary>
        /// The index is passed as a VARIANT, so the runtime type of the object the caller supplies
        /// travels with it and the server decides how to interpret it.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AlarmItem Item([MarshalAs(UnmanagedType.Struct)] object vIndex);
    }
    
    /// <summary>
    /// A ComImport class with a CLSID: constructing it with new makes the runtime create the COM
    /// object from that CLSID. ClassInterfaceType.None means no extra class interface is generated,
    /// so the object is used through the interfaces it lists.
    /// </summary>
    [ComImport]
    [Guid("6C3F4663-3159-4563-BF51-DF1E976B8410")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FileManagerClass : IFileManager, FileManager
    {
        /// <summary>
        /// Takes a tpModulePaths value and returns a FileManagerFolder, the starting point for
        /// walking folders and file items.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FileManagerFolder FolderItem(tpModulePaths lModule);
    }

    /// <summary>
    /// Each member takes no arguments and returns a bool from the server. The DispIds run from 257
    /// to 263 in declaration order, and each call is routed by its ID, not by its position.
    /// </summary>
    [ComImport]
    [Guid("6EFB2FB9-5203-4808-B423-EEC139488F07")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FileManagerFileItemClass : IFileManagerFileItem, FileManagerFileItem
    {
        [DispId(257)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Get();
        [DispId(258)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool CheckOut();
        [DispId(259)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool CheckIn();
        [DispId(260)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool UndoCheckOut();
        [DispId(261)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsLocked();
        [DispId(262)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsCheckedOut();
        [DispId(263)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsDifferent();
    }

    /// <summary>
    /// FolderItem and FileItem return child objects by int index, and DeleteFile and DeleteFolder
    /// also take an int index. AddItem and CreateFolder take a BSTR name instead, and all four of
    /// those report success as a bool.
    /// </summary>
    [ComImport]
    [Guid("69879AB7-9FE2-4976-957D-E471BC716167")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FileManagerFolderClass : IFileManagerFolder, FileManagerFolder
    {
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern FileManagerFolder FolderItem(int lIndex);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool AddItem([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool CreateFolder([MarshalAs(UnmanagedType.BStr)] string bsFolderName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern FileManagerFileItem FileItem(int lIndex);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteFile(int lIndex);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteFolder(int lIndex);
    }

    /// <summary>
    /// Exposes only the indexed DynProperties pair, keyed by a BSTR path and carrying VARIANT
    /// values.
    /// </summary>
    [ComImport]
    [Guid("50B619E8-D4E4-4F97-9A29-2B1CF21EA98B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FontItemClass : IFontItem, FontItem
    {
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// The setter shares DispId 254 with the getter above; only the invoke kind differs on the
        /// COM side.
        /// </summary>
        [SpecialName, DispId(254), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// Item takes an index, ItemById takes an ID, and Create takes lFontId and returns a FontItem.
    /// The class also carries the same DynProperties pair as FontItemClass.
    /// </summary>
    [ComImport]
    [Guid("15712F86-9ECC-4F93-9385-DB1E48333E70")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FontListClass : IFontList, FontList
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern FontItem Item(int lIndex);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern FontItem ItemById(int lId);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern FontItem Create(int lFontId);
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [SpecialName, DispId(254), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// Item and Create return FontList objects. Export, Import and SingleExport each take a BSTR
    /// file name and return a bool.
    /// </summary>
    [ComImport]
    [Guid("11ABBDB5-6B30-47AE-8D38-596C3CB4E093")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FontListsClass : IFontLists, FontLists
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern FontList Item(int lIndex);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern FontList Create();
        /// <summary>
        /// vIndexOrName is sent as a VARIANT and keeps whatever type the caller's object has;
        /// bsFileName goes as a BSTR.
        /// </summary>
        [DispId(265)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool SingleExport([MarshalAs(UnmanagedType.Struct)] object vIndexOrName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(255)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(256)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
    }
}
