/*
 * Declares managed views of COM automation interfaces so .NET code can drive the archive,
 * archive-template, batch-recipe, batch-phase and batch-tag objects of a COM server. Each
 * interface is marked ComImport and InterfaceIsIDispatch, so every call goes through
 * IDispatch::Invoke and reaches the server member by its DispId, not by its place in the
 * declaration. Collection interfaces return item objects, so callers start at a manager or
 * collection and walk down to single objects. For example, IBatchManager.MasterRecipes returns
 * BatchMasterRecipes, IBatchMasterRecipes returns BatchMasterRecipe items, and
 * IBatchMasterRecipe.ControlRecipes returns BatchControlRecipes. No state is kept on the managed
 * side, and each call is forwarded to the COM object behind the runtime callable wrapper.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType(4096) is TypeLibTypeFlags.FDispatchable and InterfaceType(2) is
    /// ComInterfaceType.InterfaceIsIDispatch. The Guid is the IID the runtime queries for when a
    /// wrapper is cast to this interface. If the server does not recognise that IID, the cast
    /// throws InvalidCastException.
    /// </summary>
    [Guid("449330DC-EF62-11D3-A1C0-080009FD837F"), TypeLibType(4096), ComImport, InterfaceType(2)]
    public interface IArchiveVariables
    {
        /// <summary>
        /// The parameter is marshalled as a VARIANT, so one argument can carry either a string or a
        /// number, and the server decides how to read it. The server member is found by DispId 3,
        /// so renaming the C# method is harmless, but changing the id reaches a different member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveVariable Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveVariable ItemById([MarshalAs(UnmanagedType.Struct)] object vVariableId);
        /// <summary>
        /// The three VARIANT arguments are passed by position. Swapping them sends, for example,
        /// the project name into the id slot without any compile error.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveVariable ItemByIdEx([MarshalAs(UnmanagedType.Struct)] object vVariableId, [MarshalAs(UnmanagedType.Struct)] object vProjectName, [MarshalAs(UnmanagedType.Struct)] object vCalculation);
    }

    /// <summary>
    /// Item here uses DispId 3, the same number as IArchiveVariables.Item. DispIds are scoped to
    /// their own interface, so the repeat is not a clash.
    /// </summary>
    [Guid("449330D6-EF62-11D3-A1C0-080009FD837F"), TypeLibType(4096), ComImport, InterfaceType(2)]
    public interface IArchives
    {
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Archive Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
    }

    [Guid("2270762A-71AE-49C6-8E58-A41338896102"), TypeLibType(4096), ComImport, InterfaceType(2)]
    public interface IArchivesED
    {
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveED Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        /// <summary>
        /// The In flags mean both BSTRs and the source archive pointer travel only to the server
        /// and are not copied back. The new archive comes back as an interface pointer wrapped for
        /// managed use.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArchiveED CreateArchive([In, MarshalAs(UnmanagedType.BStr)] string bstrShortName, [MarshalAs(UnmanagedType.BStr), In] string bstrLongName, [MarshalAs(UnmanagedType.Interface), In] ArchiveED pSourceArchive);
        /// <summary>
        /// The server's boolean comes back through the dispatch result and is converted to bool.
        /// This holds for every bool member in this file.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool DelArchive([In, MarshalAs(UnmanagedType.BStr)] string bstrShortName);
        /// <summary>
        /// Get through IsDifferent use DispIds 7 to 13 here, while the same-named members on
        /// IBatchConfig use 2 to 8. Copying attributes between the two interfaces would therefore
        /// call the wrong members.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool Get();
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        bool CheckOut();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool CheckIn();
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        bool UndoCheckOut();
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        bool IsLocked();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool IsCheckedOut();
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        bool IsDifferent();
        /// <summary>
        /// The hexadecimal ids are plain numbers: 0x109 is 265, 0xff is 255 and 0x100 is 256.
        /// SingleExport is declared before Export and Import despite its higher id, which is
        /// harmless because dispatch ignores declaration order.
        /// </summary>
        [DispId(0x109), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool SingleExport([MarshalAs(UnmanagedType.Struct), In] object vIndexOrName, [In, MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0xff)]
        bool Export([MarshalAs(UnmanagedType.BStr), In] string bsFileName);
        [DispId(0x100), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool Import([MarshalAs(UnmanagedType.BStr), In] string bsFileName);
    }

    [Guid("5C6C519B-149A-429C-A384-33178E2BB42A"), InterfaceType(2), TypeLibType(4096), ComImport]
    public interface IArvTemplate
    {
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the getter of a parameterised COM property.
        /// C# code calls it as a method, get_DynPropertiesEnum(path), and the value comes back as a
        /// VARIANT.
        /// </summary>
        [DispId(0x108), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr), In] string bsPath);
        /// <summary>
        /// Takes the same kind of path as get_DynPropertiesEnum but is bound to DispId 0xfe, which
        /// is 254.
        /// </summary>
        [DispId(0xfe), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr), In] string bsPath);
    }

    [TypeLibType(4096), ComImport, Guid("9E8DD271-8AC8-4B87-B28D-7FD9817459EA"), InterfaceType(2)]
    public interface IArvTemplates
    {
        /// <summary>
        /// This collection's Item uses DispId 2, unlike the archive collections, which use 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArvTemplate Item([MarshalAs(UnmanagedType.Struct), In] object vPosOrName);
    }

    /// <summary>
    /// Offers the same Get, check-out and state queries as IArchivesED, shifted to DispIds 2 to 8.
    /// </summary>
    [Guid("8E428650-E268-4A00-AFD8-D481A8AC0B09"), InterfaceType(2), TypeLibType(4096), ComImport]
    public interface IBatchConfig
    {
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        bool Get();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool CheckOut();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool CheckIn();
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        bool UndoCheckOut();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool IsLocked();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool IsCheckedOut();
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        bool IsDifferent();
    }

    [Guid("168CF003-4D53-405D-8E1B-5C92A979C874"), TypeLibType(4096), ComImport, InterfaceType(2)]
    public interface IBatchControlRecipe
    {
        /// <summary>
        /// Returns a tpRecipeRenameResult value rather than a bool, so callers must test the
        /// specific value. DispId 0x1c is 28 here, while IBatchMasterRecipe's member of the same
        /// name uses 0x11, which is 17.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        tpRecipeRenameResult SetNameAndDescription([MarshalAs(UnmanagedType.BStr), In] string NewName, [MarshalAs(UnmanagedType.BStr), In] string newDescription);
    }

    [Guid("93D43950-8002-4A36-A2A1-BDAACA46BBFB"), ComImport, TypeLibType(4096), InterfaceType(2)]
    public interface IBatchControlRecipes
    {
        /// <summary>
        /// ItemByIndex and ItemById both take an int, so passing an id to the index lookup compiles
        /// but addresses a different recipe. ItemByName takes the name as a BSTR.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchControlRecipe ItemByIndex(int lIndex);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchControlRecipe ItemByName([MarshalAs(UnmanagedType.BStr), In] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchControlRecipe ItemById(int lId);
        /// <summary>
        /// The out parameter is passed by reference through the dispatch call, so the creation
        /// status arrives in result. The created object's handle comes back separately as the
        /// return value.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchRecipeId Create(out tpCRCreateResult result);
    }

    [Guid("D6BE944C-4C3A-49C6-A3B6-E32A7ED204EF"), InterfaceType(2), TypeLibType(4096), ComImport]
    public interface IBatchManager
    {
        /// <summary>
        /// Takes no arguments and returns the master-recipe collection object.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchMasterRecipes MasterRecipes();
        /// <summary>
        /// The result is an untyped VARIANT whose runtime type the server decides. Callers must
        /// inspect it before casting.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SelectedMRIds([MarshalAs(UnmanagedType.BStr), In] string bstrScreenName);
        /// <summary>
        /// Same shape as SelectedMRIds: a screen name goes in and an untyped VARIANT comes out.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SelectedCRIds([MarshalAs(UnmanagedType.BStr), In] string bstrScreenName);
    }

    [Guid("98989D13-BC64-459C-A90B-DDD8EF8B4A00"), TypeLibType(4096), ComImport, InterfaceType(2)]
    public interface IBatchMasterRecipe
    {
        /// <summary>
        /// The enum filter is sent to the server as its underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchControlRecipes ControlRecipes(tpBatchCRStateFilter eFilter);
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        tpRecipeRenameResult SetNameAndDescription([MarshalAs(UnmanagedType.BStr), In] string NewName, [In, MarshalAs(UnmanagedType.BStr)] string newDescription);
    }

    [TypeLibType(4096), ComImport, InterfaceType(2), Guid("C5AEE3D2-53E1-431E-BEB2-7500D538DFCE")]
    public interface IBatchMasterRecipes
    {
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchMasterRecipe ItemByIndex(int lIndex);
        /// <summary>
        /// A recipe here is identified by name plus version, passed in that order. This differs
        /// from the single-key lookups at DispIds 2 and 4.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchMasterRecipe Item([In, MarshalAs(UnmanagedType.BStr)] string bstrName, int lVersion);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchMasterRecipe ItemById(int lId);
    }

    [Guid("93269EDE-C8AB-41CB-87CF-6DE2E09F0CD1"), ComImport, InterfaceType(2), TypeLibType(4096)]
    public interface IBatchPhaseChanges
    {
        /// <summary>
        /// Returns a plain int id rather than an object, selected by its position in the
        /// collection.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        int TagIdByIndex(int lIndex);
    }

    [TypeLibType(4096), InterfaceType(2), Guid("7F7B9354-EA90-4763-90A2-E87BA4CD4D06"), ComImport]
    public interface IBatchPhasesConfig
    {
        /// <summary>
        /// Export and Import take an XML file path that the server reads or writes. The members
        /// after them come in triples selecting a phase by id, by index or by name.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool Export([In, MarshalAs(UnmanagedType.BStr)] string bstrXmlFileName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool Import([MarshalAs(UnmanagedType.BStr), In] string bstrXmlFileName);
        /// <summary>
        /// Both id and index are int, so SingleExportById and SingleExportByIndex accept the same
        /// values and differ only in how the server reads them. The same applies to DeleteById and
        /// DeleteByIndex and to ItemById and ItemByIndex.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool SingleExportById(int lPhaseId, [In, MarshalAs(UnmanagedType.BStr)] string bstrXmlFileName);
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        bool SingleExportByIndex(int lPhaseIndex, [MarshalAs(UnmanagedType.BStr), In] string bstrXmlFileName);
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        bool SingleExportByName([MarshalAs(UnmanagedType.BStr), In] string bstrPhaseName, [In, MarshalAs(UnmanagedType.BStr)] string bstrXmlFileName);
        /// <summary>
        /// Each delete variant reports its outcome as a bool, not as an exception, unless the
        /// dispatch call itself fails.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteById(int lPhaseId);
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        bool DeleteByIndex(int lPhaseIndex);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteByName([In, MarshalAs(UnmanagedType.BStr)] string bstrPhaseName);
        /// <summary>
        /// These lookups return the phase as a BatchPhaseConfig interface and mirror the three
        /// export and delete selectors.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchPhaseConfig ItemById(int lPhaseId);
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchPhaseConfig ItemByIndex(int lPhaseIndex);
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchPhaseConfig ItemByName([MarshalAs(UnmanagedType.BStr), In] string bstrPhaseName);
    }

    /// <summary>
    /// Uses the same index, name and id lookup trio at DispIds 2 to 4 as IBatchMasterRecipes and
    /// IBatchControlRecipes.
    /// </summary>
    [Guid("C47C7B03-59D2-436D-9FCF-C5FF7CBF432C"), TypeLibType(4096), InterfaceType(2), ComImport]
    public interface IBatchTags
    {
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchTag ItemByIndex(int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchTag ItemByName([MarshalAs(UnmanagedType.BStr), In] string bstrName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall|MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchTag ItemById(int lId);
    }
}
