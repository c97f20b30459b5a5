/*
 * Declares managed wrapper classes for COM coclasses covering tasks, templates, text lists and
 * time functions, together with the collection objects that hand them out. Each class is bound to
 * its coclass by its Guid attribute, so creating or receiving one yields a runtime-callable
 * wrapper around the COM object. Every member is extern: the runtime forwards each call to that
 * object, passing strings as BSTR, object values as VARIANT and interface types as COM interface
 * pointers. The collection classes (Tasks, Templates, TextListManager, TimeFunctions) return
 * element wrappers from Item or Create, and callers then work on those elements. Task, Template,
 * Templates and TimeFunction also expose DynProperties and DynPropertiesEnum, which are reached by
 * a path string and use the same dispatch ids in every class.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ComImport means the runtime builds no managed body for this class; construction and every
    /// call go through COM, using the coclass Guid below.
    /// </summary>
    [ComImport()]
    [Guid("2002BB4B-E7FF-4488-AE6B-308801D44F7C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("zenOn.DTaskEvents\0\0")]
    public class TaskClass : ITask, Task, DTaskEvents_Event
    {
        
        /// <summary>
        /// Returns a VARIANT for the given property path. Late-bound callers find it by dispatch id
        /// 264, which is the same id used in every class in this file.
        /// </summary>
        [DispId(264)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        
        /// <summary>
        /// The getter and the setter below share dispatch id 254 and carry SpecialName. COM treats
        /// them as one parameterized property indexed by bsPath, which C# cannot declare by name,
        /// so it appears as a get_/set_ pair.
        /// </summary>
        [DispId(254)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        
        /// <summary>
        /// p1 is the new value, marshalled as a VARIANT, so any type the VARIANT can carry may be
        /// passed; whether the server accepts it is decided on the COM side.
        /// </summary>
        [DispId(254)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        
        /// <summary>
        /// The bool result is the value the COM server returns. StopTimer takes only an id, so the
        /// lId given here is the value a later StopTimer call has to name.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool StartTimer(int lId, int msTime);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool StopTimer(int lId);
        
        /// <summary>
        /// The call blocks the calling thread until the COM method returns.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Sleep(int msTime);
        
        /// <summary>
        /// Run and Stop take no arguments and return nothing, so a caller gets no result from them
        /// and must read task state through other members.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Run();
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        /// <summary>
        /// A parameterized property keyed by Name: get_MemValue and set_MemValue share dispatch id
        /// 16 and differ only in direction.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_MemValue([MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_MemValue([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct)] object p1);
        
        /// <summary>
        /// vIndex is optional and marshalled as a VARIANT, so the same Name can be read with or
        /// without an index. The getter and setter share dispatch id 17.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Value([MarshalAs(UnmanagedType.BStr)] string Name, [Optional(), MarshalAs(UnmanagedType.Struct)] object vIndex);
        
        /// <summary>
        /// The index comes before the value: for a COM property put, the new value is the last
        /// argument.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Value(
            [MarshalAs(UnmanagedType.BStr)] string Name, 
            [Optional(), MarshalAs(UnmanagedType.Struct)] object vIndex, [MarshalAs(UnmanagedType.Struct)] object p2);
        
        /// <summary>
        /// vPv is a VARIANT, so the key can be any type the server accepts. The result is
        /// marshalled back as a Variable interface pointer.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Variable ItemVariable([MarshalAs(UnmanagedType.Struct)] object vPv);
    }

    /// <summary>
    /// Only the element lookup is declared here. Item takes a BSTR name and returns a Task wrapper.
    /// </summary>
    [ComImport()]
    [Guid("772879F7-0E9D-45AB-A573-9058AC885B04")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TasksClass : ITasks, Tasks
    {
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Task Item([MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// Wrapper for one template object. Beside the DynProperties accessors it declares copy, save,
    /// file import and export, and a set of status calls that each return bool.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EBAE3C7B-E289-11D2-9863-080009ABB492")]
    public class TemplateClass : ITemplate, Template
    {
        
        /// <summary>
        /// Same shape and dispatch ids (264, and 254 below) as the matching members of TaskClass,
        /// so late-bound code can read these properties the same way on either object.
        /// </summary>
        [DispId(264)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        
        [DispId(254)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        
        [DispId(254)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        
        /// <summary>
        /// pSource is marshalled as a COM interface pointer, so it must be a Template wrapper that
        /// came from COM, such as one returned by TemplatesClass.Item or Create.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Copy([MarshalAs(UnmanagedType.Interface)] Template pSource);
        
        /// <summary>
        /// Save, Import and Export report their result only through the returned bool; a false
        /// result does not raise an exception.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Save();
        
        /// <summary>
        /// szFileName is passed to the COM server as a BSTR, so the server, not this process,
        /// resolves the path.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Import([MarshalAs(UnmanagedType.BStr)] string szFileName);
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Export([MarshalAs(UnmanagedType.BStr)] string szFileName);
        
        /// <summary>
        /// Get through IsDifferent use dispatch ids 23 to 29 in declaration order, with no
        /// argument, and each returns the server's bool.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Get();
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool CheckOut();
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool CheckIn();
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool UndoCheckOut();
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsLocked();
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsCheckedOut();
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsDifferent();
    }

    /// <summary>
    /// Collection of templates that also raises events through DTemplatesEvents. The
    /// ComSourceInterfaces string uses the same double-NUL list format as the one on TaskClass.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EBAE3C78-E289-11D2-9863-080009ABB492")]
    [ComSourceInterfaces("zenOn.DTemplatesEvents\0\0")]
    public class TemplatesClass : ITemplates, Templates, DTemplatesEvents_Event
    {
        
        /// <summary>
        /// bAddToCollection is an optional VARIANT. The returned Template wrapper is the object a
        /// caller then passes to members such as Copy or Save.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Template Create(
            [MarshalAs(UnmanagedType.BStr)] string szFileName, [Optional(), MarshalAs(UnmanagedType.Struct)] object bAddToCollection);
        
        /// <summary>
        /// Lookup takes a VARIANT vID, while Delete below takes a BSTR, so the key types of these
        /// two calls differ.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Template Item([MarshalAs(UnmanagedType.Struct)] object vID);
        
        /// <summary>
        /// szIdentification is a string, so the item to delete is named as text.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Delete([MarshalAs(UnmanagedType.BStr)] string szIdentification);
        
        /// <summary>
        /// Export and Import here work on the whole collection, unlike Template.Export and
        /// Template.Import, which take a single template.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        
        [DispId(264)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        
        [DispId(254)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        
        [DispId(254)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// A text list's Item and Create both return TextList, the same interface the list itself
    /// implements, so each result can be queried the same way again.
    /// </summary>
    [ComImport()]
    [Guid("7E0D8111-7E00-4E0F-AC12-2043661DF920")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TextListClass : ITextList, TextList
    {
        
        /// <summary>
        /// vNameOrPos is a VARIANT, so a single parameter can carry either a string or a number.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextList Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        
        /// <summary>
        /// Both name and description are BSTRs; the new list comes back as a TextList interface
        /// pointer.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextList Create([MarshalAs(UnmanagedType.BStr)] string bsName, [MarshalAs(UnmanagedType.BStr)] string bsDescription);
    }

    /// <summary>
    /// Top-level entry for text lists, with the same Item and Create signatures as TextListClass
    /// plus Save.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D3771D79-FDA7-495E-AFBB-00DE36824BD0")]
    public class TextListManagerClass : ITextListManager, TextListManager
    {
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextList Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextList Create([MarshalAs(UnmanagedType.BStr)] string bsName, [MarshalAs(UnmanagedType.BStr)] string bsDescription);
        
        /// <summary>
        /// Save returns the server's bool, and nothing in this wrapper checks it.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Save();
    }

    /// <summary>
    /// Wrapper for one time function. It combines a link to an RtFunction, per-day selection,
    /// DynProperties, and the same status calls as TemplateClass, here under dispatch ids 13 to 19.
    /// </summary>
    [ComImport()]
    [Guid("3477E31A-0015-4246-B0E5-36303DBB19C0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TimeFunctionClass : ITimeFunction, TimeFunction
    {
        
        /// <summary>
        /// Returns the associated RtFunction as a COM interface pointer, with no arguments.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RtFunction ItemRtFunction();
        
        /// <summary>
        /// lDay is a plain int passed straight through; any range check on it happens in the COM
        /// server.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsDaySelected(int lDay);
        
        /// <summary>
        /// Setter counterpart of IsDaySelected, taking the same lDay value plus the new flag.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetDaySelected(int lDay, bool bValue);
        
        /// <summary>
        /// DynProperties members use the same dispatch ids 264 and 254 here as in the other
        /// classes.
        /// </summary>
        [DispId(264)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        
        [DispId(254)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        
        [DispId(254)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        
        /// <summary>
        /// These calls have the same names and signatures as those on TemplateClass but different
        /// dispatch ids, so late-bound code must use the ids of this class.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Get();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool CheckOut();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool CheckIn();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool UndoCheckOut();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsLocked();
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsCheckedOut();
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsDifferent();
    }

    /// <summary>
    /// Collection of time functions. It declares lookup, create, delete, and both whole-collection
    /// and single-item export, along with import.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("475F6B8B-560D-4511-B108-14BE8753B7C9")]
    [ComImport()]
    public class TimeFunctionsClass : ITimeFunctions, TimeFunctions
    {
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TimeFunction Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        
        /// <summary>
        /// nFunctionID is passed to the server as a plain int alongside the name; its allowed
        /// values are set by the COM server.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TimeFunction Create([MarshalAs(UnmanagedType.BStr)] string bsName, int nFunctionID);
        
        /// <summary>
        /// Delete names the item by string, while Item accepts a VARIANT.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Delete([MarshalAs(UnmanagedType.BStr)] string bsName);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        
        /// <summary>
        /// This member uses dispatch id 265 rather than continuing the run 3 to 7, so late-bound
        /// callers must use 265. The item is given as a VARIANT index or name, followed by the
        /// target file.
        /// </summary>
        [DispId(265)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool SingleExport([MarshalAs(UnmanagedType.Struct)] object vIndexOrName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
        
        /// <summary>
        /// Import takes only a file name and returns the server's bool result.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
    }
}
