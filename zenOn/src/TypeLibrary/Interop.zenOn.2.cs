/*
 * Declares managed wrappers for COM classes from a type library, plus a helper pair for one event
 * interface. Each ComImport class has a fixed CLSID and extern methods tagged with dispatch IDs,
 * so the runtime passes every call to the COM object; ComSourceInterfaces names the events a class
 * can raise. The event provider takes an IConnectionPointContainer from a source object at
 * construction. Only after its setup step runs does it hold the connection point for one event
 * interface and an empty list meant for sink helpers. The wrapper classes have no fields, so all
 * state lives in the COM objects.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;

    /// <summary>
    /// FHidden hides the type from type library browsers. ClassInterfaceType.None means COM clients
    /// see only the DStateEvents interface, with no generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class DStateEvents_SinkHelper : DStateEvents {

        /// <summary>
        /// The constructor sets this to zero, and it is public, so any code can read or write it
        /// directly with no check on the value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Being internal, this constructor lets only code in the same assembly create a sink
        /// helper.
        /// </summary>
        internal DStateEvents_SinkHelper()
        {
            // States the starting value outright; an int field would already be zero without it.
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// State is built in two steps. The constructor stores only the container, and the setup method
    /// fills in the connection point and the list. Until setup has run, both of those fields are
    /// null, so code reading them must run after it. Both the class and its constructor take plain
    /// objects, so one provider serves exactly one source object.
    /// </summary>
    internal sealed class DStateEvents_EventProvider : DStateEvents_Event, System.IDisposable {
     
        // Private Part

        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
     
        /// <summary>
        /// Untyped list, so entries must be cast when read. It is null before setup and empty right
        /// after it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Holds whatever connection point the container returned for the event interface ID in
        /// setup; it is null until then.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the stored container for the connection point of one event interface and keeps it,
        /// then starts an empty list. If the constructor stored a null container, the lookup call
        /// throws NullReferenceException. The ComTypes interface reports a failed lookup as an
        /// exception, so a missing connection point stops setup before either field is assigned.
        /// </summary>
        private void Init() {
            // The out argument overwrites this null, so the value read back is always what the
            // container returned.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface ID of the event interface whose connection point is wanted. It must match
            // an interface the COM source exposes for outgoing calls, or the lookup fails. It goes
            // by ref because the ComTypes signature declares it that way.
            System.Guid g = new System.Guid("{EBAE4C80-E28A-11D2-9863-080009ABB492}");
            // The container matches the ID against its own connection points, and control only
            // returns here with a result if one was found.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
            // Created after the lookup, so a failed lookup leaves the list null. Each run of setup
            // replaces any earlier list with a new empty one, dropping its entries.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // Public Part

        // Constructor
        public DStateEvents_EventProvider(object RCWOfSource) {
            // Casting a runtime callable wrapper queries the COM object for
            // IConnectionPointContainer, and the cast throws InvalidCastException if the object
            // does not support it. A null argument casts to null without error, and the failure
            // shows up only later, when setup calls through the null field. No connection point is
            // looked up here.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWOfSource;
        }

        /// <summary>
        /// Touches none of the three fields, so the container, connection point and list stay
        /// referenced after it returns. Calling it again only repeats the SuppressFinalize call,
        /// which has no further effect.
        /// </summary>
        public void Dispose() {
            // C# cannot call Finalize directly (CS0245); no part of this class defines a finalizer, so the call did nothing.
            // This keeps the runtime from running the finalizer later, after Dispose already ran
            // the same teardown.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Creating an instance with new asks COM for the object with this CLSID, and each extern
    /// method is routed to it by its DispId. The members fetch nodes, edges, graph elements and
    /// aliases by int index. FindNode and FindEdge look one up by picture name and element ID,
    /// while FindNodeByRef and FindEdgeByRef take a single reference string. The two acknowledge
    /// methods pass a Variable interface through. ComSourceInterfaces lists the event interface
    /// names separated by nulls, and the double null ends the list.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("zenOn.DALCEngineEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("77781F8C-AEC3-4224-9F4D-EA71C6A6A81F")]
    public class ALCEngineClass : IALCEngine, ALCEngine, DALCEngineEvents_Event {

        // Method 'NodeItem'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCNode NodeItem(int lIndex);

        // Method 'EdgeItem'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCEdge EdgeItem(int lIndex);

        // Method 'GraphElemItem'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCGraphElem GraphElemItem(int lIndex);

        // Method 'GraphAliasItem'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCGraphAlias GraphAliasItem(int lIndex);

        // Method 'FindNode'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCNode FindNode([MarshalAs(UnmanagedType.BStr)] string bsPicture, int lElementID);

        // Method 'FindEdge'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCEdge FindEdge([MarshalAs(UnmanagedType.BStr)] string bsPicture, int lElementID);

        // Method 'FindNodeByRef'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCNode FindNodeByRef([MarshalAs(UnmanagedType.BStr)] string bsElemRef);

        // Method 'FindEdgeByRef'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCEdge FindEdgeByRef([MarshalAs(UnmanagedType.BStr)] string bsElemRef);

        // Method 'AckGroundFault'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void AckGroundFault([MarshalAs(UnmanagedType.Interface)] Variable pVariable);

        // Method 'AckShortFault'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void AckShortFault([MarshalAs(UnmanagedType.Interface)] Variable pVariable);
    }

    /// <summary>
    /// Has no ComSourceInterfaces entry, so it raises no events. Node1Item and Node2Item both take
    /// an int index and return ALCGraphElem interfaces. They differ only in dispatch ID, so the COM
    /// server decides which set each one reads.
    /// </summary>
    [ComImport]
    [Guid("B0BF3966-4724-4D8D-9F0B-CB0B89A420BA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ALCGraphElemClass : IALCGraphElem, ALCGraphElem {

        // Method 'Node1Item'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCGraphElem Node1Item(int lIndex);

        // Method 'Node2Item'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCGraphElem Node2Item(int lIndex);
    }

    /// <summary>
    /// Its EdgeItem uses DispId 2, while ALCEngineClass uses 5 for a method of the same name.
    /// Dispatch IDs belong to each COM interface, so each call uses the ID declared on its own
    /// class, and the two must not be swapped.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DC4F74BD-9DE3-44DA-88DE-95FF989155D1")]
    public class ALCNodeClass : IALCNode, ALCNode {

        // Method 'EdgeItem'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ALCEdge EdgeItem(int lIndex);
    }

    [ComImport]
    [ComSourceInterfaces("zenOn.DAlarmEvents\0\0")]
    [Guid("8223316A-142A-11D3-9888-080009ABB492")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class AlarmClass : IAlarm, Alarm, DAlarmEvents_Event {

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);

        // Method 'AlarmItems'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlarmItems AlarmItems([MarshalAs(UnmanagedType.BStr)] string strFilter);

        // Method 'ResetQueryFilter'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void ResetQueryFilter();

        // Method 'AlarmItemsAsXml'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AlarmItemsAsXml([MarshalAs(UnmanagedType.BStr)] string strFilter);
    }

    [ComImport]
    [Guid("82233173-142A-11D3-9888-080009ABB492")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class AlarmItemClass : IAlarmItem, AlarmItem {

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);

        // Method 'Variable'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Variable Variable();

        // Method 'Quit'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool Quit();

        // Method 'Acknowledge'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern bool Acknowledge();

        // Method 'Delete'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern bool Delete();
    }

    /// <summary>
    /// Item takes its index as an object marshalled as a VARIANT. The COM server alone decides
    /// which index types and ranges it accepts and what happens when one is out of range.
    /// </summary>
    [ComImport]
    [Guid("82233170-142A-11D3-9888-080009ABB492")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AlarmItemsClass : IAlarmItems, AlarmItems {

        // Method 'Item'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlarmItem Item([MarshalAs(UnmanagedType.Struct)] object vIndex);
    }

    /// <summary>
    /// FAppObject, FCanCreate and FPreDeclId mark this in the type library as the application
    /// object, creatable by clients and predeclared. get_DynProperties and set_DynProperties share
    /// DispId 254, making one indexed property keyed by the bsPath string, with values passed as
    /// VARIANTs. get_zenOnPath is marked SpecialName, so it is the getter of a property that takes
    /// a path-type argument. PrepareModeless, Modeless and MDIChild are hidden from browsers, and
    /// the last two take a form as an IDispatch.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
    [ComSourceInterfaces("zenOn.DApplicationEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0F3205BD-D8D5-11D1-9772-080009ABB492")]
    public class ApplicationClass : IApplication, Application, DApplicationEvents_Event {

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);

        // Method 'Projects'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Projects Projects();

        // Method 'Close'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Close();

        // Method 'Activate'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void Activate();

        // Method 'PrepareModeless'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void PrepareModeless([MarshalAs(UnmanagedType.BStr)] string strFormName, [MarshalAs(UnmanagedType.Struct)] object strProjectName);

        // Method 'Modeless'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(11)]
        public virtual extern void Modeless([MarshalAs(UnmanagedType.IDispatch)] object dispUserForm);

        // Method 'MDIChild'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void MDIChild([MarshalAs(UnmanagedType.IDispatch)] object dispUserForm);

        // Method 'zenOnPath'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_zenOnPath(tpZenPathType lPath);

        // Method 'DebugPrint'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void DebugPrint([MarshalAs(UnmanagedType.BStr)] string bsText, tpDebugPrintStyle tpStyle);
    }

    /// <summary>
    /// Declares the same members with the same dispatch IDs as ApplicationClass, but has its own
    /// CLSID and implements ApplicationED instead of Application. Its TypeLibType carries only
    /// FCanCreate. Code using the application therefore decides, by which wrapper it creates, which
    /// COM class it gets, even though the calls look the same.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0F3205BD-D8D5-11D1-9772-080009ABB493")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("zenOn.DApplicationEvents\0\0")]
    public class ApplicationEDClass : IApplication, ApplicationED, DApplicationEvents_Event {

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(264)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);

        // Default Property
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(254)]
        public virtual extern void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);

        // Method 'Projects'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Projects Projects();

        // Method 'Close'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Close();

        // Method 'Activate'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void Activate();

        // Method 'PrepareModeless'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void PrepareModeless([MarshalAs(UnmanagedType.BStr)] string strFormName, [MarshalAs(UnmanagedType.Struct)] object strProjectName);

        // Method 'Modeless'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(11)]
        public virtual extern void Modeless([MarshalAs(UnmanagedType.IDispatch)] object dispUserForm);

        // Method 'MDIChild'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(10)]
        public virtual extern void MDIChild([MarshalAs(UnmanagedType.IDispatch)] object dispUserForm);

        // Method 'zenOnPath'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_zenOnPath(tpZenPathType lPath);

        // Method 'DebugPrint'
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void DebugPrint([MarshalAs(UnmanagedType.BStr)] string bsText, tpDebugPrintStyle tpStyle);
    }
}
