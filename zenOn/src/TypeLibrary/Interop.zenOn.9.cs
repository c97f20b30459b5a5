/*
 * Declares COM-imported classes for a scheduling and picture-filter object model. Each class binds
 * a CLSID to a managed type that has no code of its own. Every method is extern with InternalCall,
 * so the runtime forwards each call to the COM object behind the instance instead of running a
 * managed body. Each class implements an I-prefixed interface plus a same-named interface, and the
 * DispId on each method fixes the dispatch identifier a late-bound caller uses to reach it.
 * Collection classes return item interfaces, and some of those are backed by classes here:
 * PfsScheduleValue from PfsScheduleValuesClass, and PfsTimeModell from PfsTimeModellsClass.
 */
namespace zenOn {

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
    /// reach the object only through the interfaces listed. With ComImport and this Guid,
    /// constructing the class with new asks COM to create the object registered under that CLSID.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None), 
        System.Runtime.InteropServices.GuidAttribute("6862142B-3C3C-4AFF-967D-8A1A44FE5E6D")
    ]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PfsScheduleValueClass : zenOn.IPfsScheduleValue, zenOn.PfsScheduleValue {
        /// <summary>
        /// ScheduleLink, GetScheduleLink and SetScheduleLink use dispatch ids 20, 22 and 21, so a
        /// late-bound caller reaches each by its number, not by declaration order. FNonBrowsable
        /// hides this entry from type browsers while leaving it callable.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsScheduleLink ScheduleLink();
        
        /// <summary>
        /// Has the same return type as ScheduleLink but its own dispatch id, so the two are
        /// distinct entries on the COM side; the result arrives as an interface pointer typed
        /// PfsScheduleLink.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsScheduleLink GetScheduleLink();
        
        /// <summary>
        /// pLink crosses as an interface pointer with no managed check beforehand, so a null
        /// reference reaches the COM object as a null pointer; the bool is whatever the COM side
        /// returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool SetScheduleLink([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] zenOn.PfsScheduleLink pLink);
    }

    /// <summary>
    /// A schedule-value collection: Item looks up by a VARIANT position, CreateValue adds an entry
    /// for a link type, and DeleteValue removes by integer index.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None), 
        System.Runtime.InteropServices.GuidAttribute("18F82033-BC87-47EA-B63E-73DE08884E13")
    ]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PfsScheduleValuesClass : zenOn.IPfsScheduleValues, zenOn.PfsScheduleValues {
        /// <summary>
        /// vPosition is typed object and marshalled as a VARIANT, so any variant-convertible value
        /// can be passed; which forms are accepted is decided by the COM object, not in managed
        /// code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsScheduleValue Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPosition);
        
        /// <summary>
        /// tpLinkType passes as its underlying numeric value, so any value cast to the enum type,
        /// including one outside its named members, reaches the COM side unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsScheduleValue CreateValue(zenOn.tpPfsLinkTypes tpLinkType);
        
        /// <summary>
        /// Unlike Item, which takes a VARIANT, deletion takes a plain int index, so a position held
        /// as another type must be converted to int first; the bool reports what the COM object
        /// returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool DeleteValue(int lIndex);
    }

    /// <summary>
    /// A schedule collection addressed by name or position: creation and duplication take a BSTR
    /// name, while lookup and deletion take a VARIANT so either form can be given.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None), 
        System.Runtime.InteropServices.GuidAttribute("409B48DB-88E7-4946-BFB6-0B0AE9E09C6D")
    ]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PfsSchedulesClass : zenOn.IPfsSchedules, zenOn.PfsSchedules {
        /// <summary>
        /// vNameOrPos is marshalled as a VARIANT, so a string name and a numeric position travel
        /// through the same parameter, and the COM object tells them apart by the variant type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsSchedule Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vNameOrPos);
        
        /// <summary>
        /// bstrName is marshalled as a BSTR; a null managed string becomes a null BSTR rather than
        /// an empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsSchedule CreateSchedule([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Takes the same VARIANT name-or-position form as Item, so the key used to fetch a
        /// schedule can also delete it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool DeleteSchedule([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vNameOrPos);
        
        /// <summary>
        /// bCopyChildSchedules is an int, not a bool, so the numeric value is passed exactly as
        /// given. bstrFullSourceName crosses as a BSTR, and the result comes back as a PfsSchedule
        /// interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsSchedule DuplicateSchedule([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFullSourceName, int bCopyChildSchedules);
    }

    /// <summary>
    /// A class with a single method, which has dispatch id 8, unlike the 20-range ids used by the
    /// other collection and item classes here.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None), 
        System.Runtime.InteropServices.GuidAttribute("D700BAD9-9D32-42B3-B997-83357A52F319")
    ]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PfsSwitchingPointFilterClass : zenOn.IPfsSwitchingPointFilter, zenOn.PfsSwitchingPointFilter {
        /// <summary>
        /// The preview comes back as a VARIANT unwrapped to object, so the caller must check its
        /// runtime type before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object SwitchingPointPreview();
    }

    /// <summary>
    /// A time model with day-level assignments: specific dates are set or cleared with AddToDay and
    /// RemoveFromDay and read with IsOnDay, while weekday defaults are read with IsDefaultDay and
    /// written with SetDefaultDay.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None), 
        System.Runtime.InteropServices.GuidAttribute("FB97C99F-2B5D-4EDE-8971-43976C879B88")
    ]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PfsTimeModellClass : zenOn.IPfsTimeModell, zenOn.PfsTimeModell {
        /// <summary>
        /// Returns the shift collection as an interface pointer, so calls made through it go to the
        /// COM object rather than to a managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsModellShifts Shifts();
        
        /// <summary>
        /// vDate is a DateTime with no MarshalAs, so the default interop conversion for dates
        /// applies; the answer is a tpPfsDayLink value for that date.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern zenOn.tpPfsDayLink IsOnDay(System.DateTime vDate);
        
        /// <summary>
        /// Uses the same tpPfsDayLink enum that IsOnDay returns, so the kind written here for vDay
        /// is of the same type a later IsOnDay call for that date reports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool AddToDay(System.DateTime vDay, zenOn.tpPfsDayLink sType);
        
        /// <summary>
        /// Unlike AddToDay, this takes only the date and no tpPfsDayLink; the bool result is
        /// whatever the COM object returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool RemoveFromDay(System.DateTime vDay);
        
        /// <summary>
        /// Weekday defaults are keyed by the tpPfsDefaultDays enum, not by a DateTime, so this
        /// lookup is by weekday value rather than calendar date.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern zenOn.tpPfsDayLink IsDefaultDay(zenOn.tpPfsDefaultDays sDayOfWeek);
        
        /// <summary>
        /// Returns void, so unlike AddToDay there is no bool to check; it also takes no
        /// tpPfsDayLink, so the link kind recorded is left to the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void SetDefaultDay(zenOn.tpPfsDefaultDays nDayOfWeek);
        
        /// <summary>
        /// The new name crosses as a BSTR, and the bool reports the COM object's answer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool Rename([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNewName);
    }

    /// <summary>
    /// A time-model collection with the same shape as the schedule collection: Item takes a VARIANT
    /// name or position, CreateModell takes a BSTR name, and DeleteModell takes a VARIANT.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None), 
        System.Runtime.InteropServices.GuidAttribute("49FF7BC9-8D3B-4368-836D-06B4F563192A")
    ]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PfsTimeModellsClass : zenOn.IPfsTimeModells, zenOn.PfsTimeModells {
        /// <summary>
        /// The VARIANT parameter lets either a name string or a numeric position select the model,
        /// and the COM side decides how to read it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsTimeModell Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vNameOrPos);
        
        /// <summary>
        /// The name goes over as a BSTR, and the created model comes back as a PfsTimeModell
        /// interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern zenOn.PfsTimeModell CreateModell([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// The parameter is named vName but is a VARIANT like Item's vNameOrPos, so nothing on the
        /// managed side restricts it to a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool DeleteModell([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vName);
    }

    /// <summary>
    /// Exposes dynamic properties addressed by a string path through COM property accessors. The
    /// getter and setter share dispatch id 254, which makes them one property with a parameter.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None), 
        System.Runtime.InteropServices.GuidAttribute("1DE8E3AE-7FE7-4713-BD67-956F83A41955")
    ]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PictureFilterClass : zenOn.IPictureFilter, zenOn.PictureFilter {
        /// <summary>
        /// SpecialName marks this as a property accessor. It has dispatch id 264, separate from
        /// DynProperties, and the enumeration comes back as a VARIANT unwrapped to object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(264)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_DynPropertiesEnum([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsPath);
        
        /// <summary>
        /// This is the getter half of an indexed property: bsPath is the index, passed as a BSTR,
        /// and the value returns as a VARIANT unwrapped to object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(254)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct, ArraySubType=System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_DynProperties([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsPath);
        
        /// <summary>
        /// Shares dispatch id 254 with get_DynProperties, so COM sees a put on the same property.
        /// p1 is the new value, sent as a VARIANT, and no result comes back to check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(254)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_DynProperties([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object p1);
        
        /// <summary>
        /// Takes the same BSTR path form as the DynProperties accessors, and the bool result is
        /// what the COM object reports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(253)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool CreateDynProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsPath);
    }
}
