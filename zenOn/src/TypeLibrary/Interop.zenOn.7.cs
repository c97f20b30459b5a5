/*
 * Declares late-bound COM dispatch interfaces for a system-model manager, tasks, templates, text
 * lists and a time function, each identified by its Guid. Each is marked InterfaceIsIDispatch, so
 * the runtime routes every call through IDispatch::Invoke by the member's DispId rather than
 * through a vtable slot. Strings cross as BSTR, object parameters and results as VARIANT, and
 * interface-typed results come back as runtime-callable wrappers. Member order inside an interface
 * has no effect on dispatch; only the DispId values must match what the server exposes.
 */
using System.Runtime.InteropServices;

namespace zenOn
{
    [Guid("B0803419-0967-4143-AEBB-520943D2ABA9")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public partial interface ISystemModelManager
    {

        /// <summary>
        /// vIndex is sent as a VARIANT, so the caller may pass any value the server's Item accepts;
        /// the interop layer does no type check on it.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SystemModel Item([MarshalAs(UnmanagedType.Struct)] object vIndex);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SystemModel ModelByName([MarshalAs(UnmanagedType.BStr)] string bsName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SystemModelGroup GroupByGuid([MarshalAs(UnmanagedType.BStr)] string bsGuid);
        /// <summary>
        /// The server's VARIANT result is converted to bool, and a failing HRESULT from Invoke is
        /// raised as an exception instead of being returned as false.
        /// </summary>
        [DispId(5)]
        bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(6)]
        bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        /// <summary>
        /// DispIds 264 and 254 recur with these same signatures on every interface here that has
        /// them, so a caller can treat them alike through the bsPath string.
        /// </summary>
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// get_ and set_ share DispId 254, making them the get and put halves of one indexed
        /// property rather than two separate methods.
        /// </summary>
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        /// <summary>
        /// The put passes the new value p1 after the index bsPath, as the property-put convention
        /// requires.
        /// </summary>
        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        [DispId(253)]
        bool CreateDynProperty([MarshalAs(UnmanagedType.BStr)] string bsPath);
    }

    /// <summary>
    /// The DispIds 10, 11 and 15 below are declared out of numeric order; dispatch matches by
    /// number only, so reordering the members is harmless.
    /// </summary>
    [Guid("3367DB1A-64BC-4630-AC3A-FC53D8175A57")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ITask
    {

        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// StartTimer and StopTimer both take an int lId; the bool reply is whatever the server
        /// returns for that id.
        /// </summary>
        [DispId(8)]
        bool StartTimer(int lId, int msTime);
        [DispId(9)]
        bool StopTimer(int lId);
        [DispId(15)]
        void Sleep(int msTime);
        [DispId(10)]
        void Run();
        [DispId(11)]
        void Stop();

        /// <summary>
        /// MemValue at DispId 16 and Value at DispId 17 are each a get/put pair on a single DispId.
        /// </summary>
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_MemValue([MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(16)]
        void set_MemValue([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct)] object p1);

        /// <summary>
        /// vIndex is [Optional]; when a C# caller omits it, the argument is sent as missing, so the
        /// server sees no index rather than a zero.
        /// </summary>
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Value([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct)] [Optional] object vIndex);

        /// <summary>
        /// The optional vIndex sits before the value p2, so a caller that skips the index must
        /// still supply p2 as the last argument.
        /// </summary>
        [DispId(17)]
        void set_Value([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct)] [Optional] object vIndex, [MarshalAs(UnmanagedType.Struct)] object p2);
        /// <summary>
        /// vPv goes as a VARIANT and the result comes back as a Variable wrapper.
        /// </summary>
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable ItemVariable([MarshalAs(UnmanagedType.Struct)] object vPv);
    }

    [Guid("5E967BD0-BE56-4C6D-9F13-8A2991598917")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ITasks
    {

        /// <summary>
        /// This is the only Item in this document keyed by a BSTR; the other collections take their
        /// key as a VARIANT.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Task Item([MarshalAs(UnmanagedType.BStr)] string Name);
    }

    [Guid("EBAE3C79-E289-11D2-9863-080009ABB492")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ITemplate
    {

        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// pSource is passed as a COM interface pointer to another Template, not as a copy of its
        /// data.
        /// </summary>
        [DispId(17)]
        bool Copy([MarshalAs(UnmanagedType.Interface)] Template pSource);
        [DispId(18)]
        bool Save();
        [DispId(21)]
        bool Import([MarshalAs(UnmanagedType.BStr)] string szFileName);
        [DispId(22)]
        bool Export([MarshalAs(UnmanagedType.BStr)] string szFileName);
        /// <summary>
        /// Get through IsDifferent at DispIds 23 to 29 follow the same sequence as ITimeFunction's
        /// 13 to 19; each takes no arguments and returns a bool.
        /// </summary>
        [DispId(23)]
        bool Get();
        [DispId(24)]
        bool CheckOut();
        [DispId(25)]
        bool CheckIn();
        [DispId(26)]
        bool UndoCheckOut();
        [DispId(27)]
        bool IsLocked();
        [DispId(28)]
        bool IsCheckedOut();
        [DispId(29)]
        bool IsDifferent();
    }

    [Guid("EBAE3C76-E289-11D2-9863-080009ABB492")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ITemplates
    {
        /// <summary>
        /// bAddToCollection is an optional VARIANT; omitting it sends a missing argument and leaves
        /// the choice to the server.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Template Create([MarshalAs(UnmanagedType.BStr)] string szFileName, [MarshalAs(UnmanagedType.Struct)] [Optional] object bAddToCollection);
        /// <summary>
        /// Item is DispId 3 while Create above is 4, the reverse of their declaration order; only
        /// the numbers matter to dispatch.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Template Item([MarshalAs(UnmanagedType.Struct)] object vID);
        /// <summary>
        /// Delete takes szIdentification as a string, while Item takes its key as the VARIANT vID.
        /// </summary>
        [DispId(6)]
        bool Delete([MarshalAs(UnmanagedType.BStr)] string szIdentification);
        [DispId(10)]
        bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(9)]
        bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    [Guid("047810EA-F6BF-4F7D-8AC7-759EA4F7F0EB")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ITextList
    {
        /// <summary>
        /// ITextList and ITextListManager declare Item and Create with matching signatures but
        /// different DispIds (7 and 8 against 3 and 4), so the numbers must not be copied between
        /// them.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextList Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextList Create([MarshalAs(UnmanagedType.BStr)] string bsName, [MarshalAs(UnmanagedType.BStr)] string bsDescription);
    }

    [Guid("03E257FF-36F8-4575-B97E-7D15D988427E")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ITextListManager
    {
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextList Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextList Create([MarshalAs(UnmanagedType.BStr)] string bsName, [MarshalAs(UnmanagedType.BStr)] string bsDescription);
        /// <summary>
        /// Save exists only on the manager, at DispId 5.
        /// </summary>
        [DispId(5)]
        bool Save();
    }

    [Guid("8944B909-E2A0-443F-BD25-60E7CE8CE7D0")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ITimeFunction
    {
        /// <summary>
        /// ItemRtFunction takes no argument and returns an RtFunction wrapper.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RtFunction ItemRtFunction();
        /// <summary>
        /// IsDaySelected and SetDaySelected use separate DispIds 11 and 12, so they are plain
        /// methods, not a get/put pair; the accepted values of lDay are decided by the server.
        /// </summary>
        [DispId(11)]
        bool IsDaySelected(int lDay);
        [DispId(12)]
        void SetDaySelected(int lDay, bool bValue);
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        [DispId(254)]
        void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        [DispId(13)]
        bool Get();
        [DispId(14)]
        bool CheckOut();
        [DispId(15)]
        bool CheckIn();
        [DispId(16)]
        bool UndoCheckOut();
        [DispId(17)]
        bool IsLocked();
        [DispId(18)]
        bool IsCheckedOut();
        [DispId(19)]
        bool IsDifferent();
    }
}
