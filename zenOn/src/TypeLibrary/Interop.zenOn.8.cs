/*
 * Declares managed wrappers for COM coclasses so that .NET code can create the objects of a COM
 * type library and call them. Each class carries ComImport and a CLSID Guid, so `new` on it asks
 * COM to create the object. Every method is extern with InternalCall, so the runtime forwards each
 * call to the matching COM member instead of running managed code. ClassInterfaceType.None means
 * no class interface is exposed, and callers reach members through the interfaces each class
 * implements. The three classes that name source interfaces also implement an _Event interface,
 * through which .NET handlers are wired to the object's COM events.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace zenOn
{
    /// <summary>
    /// The class attributes only bind the CLSID and suppress the class interface, and Item is the
    /// only member declared in the body, so other members are reached through IMDITemplates or
    /// MDITemplates.
    /// </summary>
    [ComImport, Guid("566CA357-0E1A-4200-9C7A-4ADCC5614901"), ClassInterface((short) 0)]
    public class MDITemplatesClass : IMDITemplates, MDITemplates
    {
        /// <summary>
        /// Item takes a VARIANT, so one signature accepts any automation value, such as a number or
        /// a string. Which kinds it resolves is decided by the COM server, and the result returns
        /// as an interface pointer wrapped for managed use.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual MDITemplate Item([MarshalAs(UnmanagedType.Struct)] object vPosOrName);
    }

    [ComImport, Guid("4CCD91FE-12E0-47DD-ADA8-4FB13991AF86"), ClassInterface((short) 0)]
    public class MdiElementClass : IMdiElement, MdiElement
    {
        /// <summary>
        /// SpecialName plus the get_ prefix marks this as the getter of an indexed property, which
        /// C# cannot declare directly. bsPath is the index, sent as a BSTR, and the value comes
        /// back as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(264)][return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// This getter and set_DynProperties share dispatch id 254 because in COM a property's get
        /// and put accessors use one DISPID and differ only by invoke kind. Changing one id without
        /// the other would split the property for late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(254)][return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// The path index comes first and the new value p1 comes last, sent as a VARIANT, which is
        /// the order a COM property put expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(254)]
        public extern virtual void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// Only Item is declared in the body, so the remaining collection members are reached through
    /// the implemented interfaces.
    /// </summary>
    [ComImport, Guid("5CD6B142-646D-4D9C-9DCA-EAD5AE40F144"), ClassInterface((short) 0)]
    public class MdiElementsClass : IMdiElements, MdiElements
    {
        /// <summary>
        /// vElementId is marshaled as a VARIANT, so the caller chooses the key's type. The returned
        /// MdiElement is an interface pointer on which the DynProperties accessors above can be
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual MdiElement Item([MarshalAs(UnmanagedType.Struct)] object vElementId);
    }

    /// <summary>
    /// The ComSourceInterfaces string lists event interfaces separated by NUL characters and ended
    /// by a double NUL. Implementing DMessageControlEvents_Event lets .NET handlers subscribe
    /// through COM connection points.
    /// </summary>
    [ComImport, ComSourceInterfaces("zenOn.DMessageControlEvents\0\0"), ClassInterface((short) 0), Guid("1EF8AFE4-4238-4B77-9426-963A1BFA93D5")]
    public class MessageControlClass : IMessageControl, MessageControl, DMessageControlEvents_Event
    {
        /// <summary>
        /// This member uses the same dispatch id, 264, as in MdiElementClass, so a late-bound
        /// caller uses one id for it on either object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(264)]
         [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(254)]
         [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        /// <summary>
        /// This setter pairs with the getter above through the shared id 254. The path index goes
        /// first and the VARIANT value goes last.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(254)]
        public extern virtual void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    /// <summary>
    /// The body declares the same three path-indexed DynProperties accessors with the same dispatch
    /// ids as the other element classes.
    /// </summary>
    [ComImport, Guid("424BC501-81AA-4381-B49E-6777AA63BFFC"), ClassInterface((short) 0)]
    public class MessageControlMessageClass : IMessageControlMessage, MessageControlMessage
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(264)][return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(254)][return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(254)]
        public extern virtual void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
    }

    [ComImport, Guid("EBAE3C6F-E289-11D2-9863-080009ABB492"), TypeLibType((short) 2), ClassInterface((short) 0),
     ComSourceInterfaces("zenOn.DOnlineVariableEvents\0\0")]
    public partial class OnlineVariableClass : IOnlineVariable, OnlineVariable, DOnlineVariableEvents_Event
    {
        /// <summary>
        /// TypeLibType 2 is the FCanCreate flag, marking the coclass as creatable. This class also
        /// implements DOnlineVariableEvents_Event, so its COM events surface as .NET events.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(264)][return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(254)][return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(254)]
        public extern virtual void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// Add sends one name as a BSTR, and its bool return is the server's VARIANT_BOOL result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public extern virtual bool Add([MarshalAs(UnmanagedType.BStr)] string szPvName);
        /// <summary>
        /// The names travel as a SAFEARRAY of BSTR passed by reference. The server may therefore
        /// replace the array, and the caller's variable can point to a different array after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        public extern virtual bool AddBulk(ref string[] szPvNames);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        public extern virtual bool Remove([MarshalAs(UnmanagedType.BStr)] string szPvName);
        /// <summary>
        /// vID is a VARIANT, and the result is wrapped as a Variable interface, not as another
        /// OnlineVariable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual Variable Item([MarshalAs(UnmanagedType.Struct)] object vID);
        /// <summary>
        /// Define and Undefine take no arguments and act only on state the COM object already
        /// holds. Define reports a bool, while Undefine returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        public extern virtual bool Define();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        public extern virtual void Undefine();
        /// <summary>
        /// Both arrays go by reference as SAFEARRAYs, of BSTR and of 32-bit int, and bAsRawValue is
        /// sent as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public extern virtual bool SetMemCfg([MarshalAs(UnmanagedType.BStr)] string szMemName, ref string[] szPvNames, ref int[] lOffsets, bool bAsRawValue);
        /// <summary>
        /// WriteBack and ActivateBulkMode take no arguments and report only a bool from the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        public extern virtual bool WriteBack();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        public extern virtual bool ActivateBulkMode();
    }

    /// <summary>
    /// This factory and lookup object hands out OnlineVariable interfaces and is addressed by the
    /// same BSTR name in CreateOnlineVariables and DeleteOnlineVariables.
    /// </summary>
    [ComImport, Guid("EBAE3C6C-E289-11D2-9863-080009ABB492"), ClassInterface((short) 0)]
    public class OnlineVariablesClass : IOnlineVariables, OnlineVariables
    {
        /// <summary>
        /// The returned OnlineVariable is an interface pointer wrapped for managed use, and its
        /// members are those declared in OnlineVariableClass above.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual OnlineVariable CreateOnlineVariables([MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public extern virtual bool DeleteOnlineVariables([MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Item accepts a VARIANT key, whose kinds are decided by the server, and returns the same
        /// interface type as CreateOnlineVariables.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual OnlineVariable Item([MarshalAs(UnmanagedType.Struct)] object vID);
    }

    /// <summary>
    /// The class names DPasswordsEvents as its source interface and implements its _Event
    /// counterpart, so handlers attach through connection points.
    /// </summary>
    [ComImport, ComSourceInterfaces("zenOn.DPasswordsEvents\0\0"), Guid("EBAE3C84-E289-11D2-9863-080009ABB492"), ClassInterface((short) 0)]
    public class PasswordsClass : IPasswords, Passwords, DPasswordsEvents_Event
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public extern virtual bool Login([MarshalAs(UnmanagedType.BStr)] string szIdentification);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public extern virtual bool LoginPassword([MarshalAs(UnmanagedType.BStr)] string szIdentification, [MarshalAs(UnmanagedType.BStr)] string szPassword);
        /// <summary>
        /// vLevels is a VARIANT passed by reference, so the server can write a value back into the
        /// caller's variable. The result is the tpLoginResult enum, marshaled as its integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(28)]
        public extern virtual tpLoginResult CheckLogin([MarshalAs(UnmanagedType.BStr)] string szUser, [MarshalAs(UnmanagedType.BStr)] string szPassword, [MarshalAs(UnmanagedType.Struct)] ref object vLevels);
        /// <summary>
        /// Four BSTR strings are followed by the tpLoginType enum, sent as an integer, and then
        /// vLevels goes by reference as in CheckLogin.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(29)]
        public extern virtual tpLoginResult CheckLoginEx([MarshalAs(UnmanagedType.BStr)] string szUser, [MarshalAs(UnmanagedType.BStr)] string szPwdHash, [MarshalAs(UnmanagedType.BStr)] string szServerSalt, [MarshalAs(UnmanagedType.BStr)] string szClientSalt, tpLoginType eLoginType, [MarshalAs(UnmanagedType.Struct)] ref object vLevels);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        public extern virtual void Logoff();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual User CreateUser([MarshalAs(UnmanagedType.BStr)] string szIdentification, [MarshalAs(UnmanagedType.BStr)] string szUsername, [MarshalAs(UnmanagedType.BStr)] string szPassword, int dwLevel);
        /// <summary>
        /// This takes four separate 32-bit int levels, where CreateUser takes a single dwLevel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual User CreateUserEx([MarshalAs(UnmanagedType.BStr)] string szIdentification, [MarshalAs(UnmanagedType.BStr)] string szUsername, [MarshalAs(UnmanagedType.BStr)] string szPassword, int dwLevel1, int dwLevel2, int dwLevel3, int dwLevel4);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        public extern virtual bool DeleteUser([MarshalAs(UnmanagedType.BStr)] string szIdentification);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual User ItemUser([MarshalAs(UnmanagedType.Struct)] object vIndex);
        /// <summary>
        /// The first argument is a VARIANT, so one signature serves every key type the server
        /// accepts. The file name goes as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(265)]
        public extern virtual bool SingleExport([MarshalAs(UnmanagedType.Struct)] object vIndexOrName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public extern virtual bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        public extern virtual bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        /// <summary>
        /// The user group methods mirror the user methods: create, delete by name and look up by
        /// VARIANT index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(21)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual UserGroup CreateUserGroup([MarshalAs(UnmanagedType.BStr)] string szName, int dwLevel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(22)]
        public extern virtual bool DeleteUserGroup([MarshalAs(UnmanagedType.BStr)] string szName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(23)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual UserGroup ItemUserGroup([MarshalAs(UnmanagedType.Struct)] object vIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(24)]
        public extern virtual bool ExportGroup([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(27)]
        public extern virtual bool SingleExportGroup([MarshalAs(UnmanagedType.Struct)] object vIndexOrName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(25)]
        public extern virtual bool ImportGroup([MarshalAs(UnmanagedType.BStr)] string bsFileName);
        /// <summary>
        /// Get, CheckOut, CheckIn, UndoCheckOut and the three Is queries take no arguments. Each
        /// returns a VARIANT_BOOL from the server, mapped to bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        public extern virtual bool Get();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        public extern virtual bool CheckOut();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        public extern virtual bool CheckIn();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
        public extern virtual bool UndoCheckOut();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(17)]
        public extern virtual bool IsLocked();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(18)]
        public extern virtual bool IsCheckedOut();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
        public extern virtual bool IsDifferent();
    }

    /// <summary>
    /// Only three calendar queries and a factory are declared in the body, and the rest is reached
    /// through the implemented interfaces.
    /// </summary>
    [ComImport, ClassInterface((short) 0), Guid("1AA16C4C-24FE-4184-8FF1-3CD22A21AE46")]
    public class PfsCalendarClass : IPfsCalendar, PfsCalendar
    {
        /// <summary>
        /// DateTime is marshaled as an OLE Automation DATE, a double that counts days and holds the
        /// time of day as the fraction, so noon adds 0.5. The result is a VARIANT whose content the
        /// server decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)][return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object SchedulesForDay(DateTime Date, [MarshalAs(UnmanagedType.BStr)] string bstrGroup);
        /// <summary>
        /// This takes the same date and group pair as SchedulesForDay, but returns a PfsTimeModell
        /// interface rather than a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(21)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PfsTimeModell TimeModelForDay(DateTime Date, [MarshalAs(UnmanagedType.BStr)] string bstrGroup);
        /// <summary>
        /// This parameterless call returns a PfsSwitchingPointFilter interface pointer wrapped for
        /// managed use.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(22)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PfsSwitchingPointFilter CreateSwitchingPointFilter();
    }
}
