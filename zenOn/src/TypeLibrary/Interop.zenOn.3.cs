namespace zenOn {
    
    
    /// <summary>
    /// The GUID is the COM class ID used when an instance is created, and changing it binds this
    /// class to a different COM class. ClassInterfaceType.None stops the runtime from building a
    /// class interface, so callers reach the members through IArchivesED or ArchivesED.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F5CCB93B-B793-4E77-9518-CB0ABF82BE7C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ArchivesEDClass : IArchivesED, ArchivesED {
        
        /// <summary>
        /// Looks up one archive in this collection. vNameOrPos is marshaled as a VARIANT, so a
        /// string name or a boxed number can be passed. The COM object decides how it tells the two
        /// apart and where positions start. The result comes back as an interface pointer wrapped
        /// as ArchiveED, and a null pointer arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ArchiveED Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vNameOrPos);
        
        /// <summary>
        /// Creates an archive from a short name, a long name and a source archive. Both names are
        /// converted to BSTRs, and pSourceArchive goes across as an interface pointer. Passing null
        /// sends a null pointer, and the COM object decides whether to accept it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ArchiveED CreateArchive([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrShortName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLongName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ArchiveED pSourceArchive);
        
        /// <summary>
        /// Removes the archive with this short name, the same kind of name that CreateArchive takes
        /// as bstrShortName. The only outcome the caller receives is the returned bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DelArchive([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrShortName);
        
        /// <summary>
        /// The DispId values identify each member to the COM object's dispatch interface, and
        /// late-bound callers that use the numbers depend on them. Get and the six parameterless
        /// methods after it each return only a bool produced by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Get();
        
        /// <summary>
        /// CheckOut, CheckIn and UndoCheckOut change state on the object they are called on. Any
        /// required order between them is enforced by the COM object, not here, and the bool is the
        /// only report.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CheckOut();
        
        /// <summary>
        /// Same shape as CheckOut: no arguments, with the bool result passed back unchanged from
        /// the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CheckIn();
        
        /// <summary>
        /// Undoes a check-out through the COM object. Like the other state changes, it reports only
        /// through its bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool UndoCheckOut();
        
        /// <summary>
        /// IsLocked, IsCheckedOut and IsDifferent are queries. The class holds no fields, so each
        /// call asks the COM object again and nothing from an earlier call is cached.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsLocked();
        
        /// <summary>
        /// Query with no arguments. Its result reflects the COM object at the moment of the call,
        /// for example after CheckOut or CheckIn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsCheckedOut();
        
        /// <summary>
        /// Query with no arguments, answered by the COM object at call time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsDifferent();
        
        /// <summary>
        /// Exports one archive to bsFileName. vIndexOrName is a VARIANT like the argument of Item,
        /// so either an index or a name selects the archive. The COM side interprets which one it
        /// is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(265)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SingleExport([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndexOrName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFileName);
        
        /// <summary>
        /// Unlike SingleExport, this takes only a file name and no selector. Its DispId comes from
        /// a different numeric range than the check-out group, so the numbers must not be treated
        /// as one sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(255)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Export([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFileName);
        
        /// <summary>
        /// Import from the file named by bsFileName. A missing or unreadable file is handled inside
        /// the COM object, and the caller sees only the bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(256)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Import([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFileName);
    }
    
    /// <summary>
    /// Exposes a single template object whose two members read values through a path string instead
    /// of through fixed members.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("80D962BE-FBAF-4FDF-AB8D-1277D2CB36E2")]
    public class ArvTemplateClass : IArvTemplate, ArvTemplate {
        
        /// <summary>
        /// The get_ prefix together with SpecialName marks this as the getter of a property that
        /// takes a bsPath argument; from C# it is called as an ordinary method. The value arrives
        /// as a VARIANT converted to object, so the caller must check its runtime type and handle
        /// null before casting.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(264)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object get_DynPropertiesEnum([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsPath);
        
        /// <summary>
        /// Same signature as get_DynPropertiesEnum, with its own DispId. Both take a path and
        /// return whatever VARIANT the COM object produces for it, so the caller must also check
        /// null and the type here.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(254)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object get_DynProperties([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsPath);
    }
    
    /// <summary>
    /// Collection of templates, each handed out as an ArvTemplate interface reference.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("057B9826-B1B7-4A00-B705-362412547D28")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ArvTemplatesClass : IArvTemplates, ArvTemplates {
        
        /// <summary>
        /// vPosOrName is a VARIANT, as in ArchivesEDClass.Item, so a position or a name may be
        /// passed. The COM object resolves which one it is and returns the matching ArvTemplate or
        /// a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ArvTemplate Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPosOrName);
    }
    
    /// <summary>
    /// Carries the same parameterless Get, CheckOut, CheckIn, UndoCheckOut and state queries as
    /// ArchivesEDClass, but under DispIds 2 to 8 instead of 7 to 13. A DispId belongs to its own
    /// class's interface, so methods with the same name do not share numbers across classes.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("15ED2D26-7362-4314-A8A3-32A74B6BEBAD")]
    public class BatchConfigClass : IBatchConfig, BatchConfig {
        
        /// <summary>
        /// Returns the bool reported by the COM object for this configuration object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Get();
        
        /// <summary>
        /// Check-out step for the configuration, with its result given only as the bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CheckOut();
        
        /// <summary>
        /// Check-in step, reported through the returned bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CheckIn();
        
        /// <summary>
        /// Reverts a check-out through the COM object; the bool is the only result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool UndoCheckOut();
        
        /// <summary>
        /// Query that is asked afresh on each call, because this class keeps no state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsLocked();
        
        /// <summary>
        /// Query answered by the COM object at call time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsCheckedOut();
        
        /// <summary>
        /// Last of the parameterless queries, with DispId 8 closing this class's sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsDifferent();
    }
    
    /// <summary>
    /// Single control recipe object. The only member it declares here is a combined rename.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F06E60AD-CB9D-44CB-8EE8-6EAB14658481")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchControlRecipeClass : IBatchControlRecipe, BatchControlRecipe {
        
        /// <summary>
        /// Sets the name and the description in one call and reports through a tpRecipeRenameResult
        /// enum instead of a bool. The enum lets callers tell kinds of outcome apart.
        /// BatchMasterRecipeClass declares the same signature under DispId 17.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern tpRecipeRenameResult SetNameAndDescription([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newDescription);
    }
    
    /// <summary>
    /// Collection of control recipes with three lookups, by position, by name and by numeric id,
    /// plus Create.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("09AD7742-5ED5-4B28-8BB8-F22FD31EA026")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchControlRecipesClass : IBatchControlRecipes, BatchControlRecipes {
        
        /// <summary>
        /// lIndex is a position in this collection, and ItemById takes an id. The two int keys are
        /// different and must not be swapped. The COM object decides where positions start.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchControlRecipe ItemByIndex(int lIndex);
        
        /// <summary>
        /// Looks up by name, passed as a BSTR. A name that matches nothing comes back as whatever
        /// the COM object returns, possibly null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchControlRecipe ItemByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// lId is an identifier, not a position. Passing an index here selects by id instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchControlRecipe ItemById(int lId);
        
        /// <summary>
        /// Returns a BatchRecipeId and writes a tpCRCreateResult through the out parameter, so the
        /// caller must supply a variable for it. The returned id should be read together with that
        /// result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchRecipeId Create(out tpCRCreateResult result);
    }
    
    /// <summary>
    /// ComSourceInterfaces names DBatchManagerEvents in a list ended by two null characters.
    /// Implementing DBatchManagerEvents_Event lets .NET code subscribe to that interface's COM
    /// events with C# event syntax, and subscribing connects to the COM object's event source.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B220554D-4974-4B38-8482-CB367515D1CF")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("zenOn.DBatchManagerEvents\0\0")]
    public class BatchManagerClass : IBatchManager, BatchManager, DBatchManagerEvents_Event {
        
        /// <summary>
        /// Entry point to the recipe chain. It returns the BatchMasterRecipes collection, whose
        /// items lead on to control recipes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchMasterRecipes MasterRecipes();
        
        /// <summary>
        /// Returns the master recipe ids selected in the screen named by bstrScreenName as a
        /// VARIANT converted to object. The declaration does not fix the element type, so the
        /// caller must check the object's runtime type before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object SelectedMRIds([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrScreenName);
        
        /// <summary>
        /// Same shape as SelectedMRIds, but for control recipe ids. The result is again an untyped
        /// VARIANT that the caller has to inspect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object SelectedCRIds([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrScreenName);
    }
    
    /// <summary>
    /// Single master recipe, which gives access to its control recipes and to a combined rename.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("670A702F-97AA-492D-9E36-EC9577780340")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchMasterRecipeClass : IBatchMasterRecipe, BatchMasterRecipe {
        
        /// <summary>
        /// Returns this master recipe's control recipes, narrowed by eFilter. The enum goes to COM
        /// as its underlying integer value. The result is the BatchControlRecipes collection whose
        /// lookups are declared above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchControlRecipes ControlRecipes(tpBatchCRStateFilter eFilter);
        
        /// <summary>
        /// Same combined rename as on BatchControlRecipeClass. The outcome comes back as a
        /// tpRecipeRenameResult, not as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern tpRecipeRenameResult SetNameAndDescription([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newDescription);
    }
    
    /// <summary>
    /// Collection of master recipes, reachable from BatchManagerClass.MasterRecipes.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3B7C7AD5-0D3C-4086-8636-042860C3738A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchMasterRecipesClass : IBatchMasterRecipes, BatchMasterRecipes {
        
        /// <summary>
        /// Looks up by position. Unlike Item, it needs no version.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchMasterRecipe ItemByIndex(int lIndex);
        
        /// <summary>
        /// Selects by the pair of name and lVersion rather than by name alone, unlike ItemByName on
        /// the control recipe collection. Both values are passed straight to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchMasterRecipe Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, int lVersion);
        
        /// <summary>
        /// Looks up by numeric id, a separate key from the position that ItemByIndex takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchMasterRecipe ItemById(int lId);
    }
    
    /// <summary>
    /// Collection that yields plain ids rather than objects.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0B50B7FA-8FAB-4879-97BA-0FC25E257105")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchPhaseChangesClass : IBatchPhaseChanges, BatchPhaseChanges {
        
        /// <summary>
        /// Turns a position in this collection into an int id. The caller gets a number back, not
        /// an interface reference, and how an out-of-range index is handled is decided by the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int TagIdByIndex(int lIndex);
    }
    
    /// <summary>
    /// Manages phase configurations through XML import and export, single export, deletion and
    /// lookup. Each of the last three comes in a by-id, by-position and by-name form.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("D06AE925-B9EA-44D9-894A-6028D44223D3")]
    public class BatchPhasesConfigClass : IBatchPhasesConfig, BatchPhasesConfig {
        
        /// <summary>
        /// Exports the whole set of phases to the XML file named by bstrXmlFileName and returns the
        /// COM object's bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Export([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Imports phases from the named XML file. The caller sees only the bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Import([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Exports the one phase whose id is lPhaseId to the named XML file.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SingleExportById(int lPhaseId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Same as SingleExportById, but lPhaseIndex is a position, not an id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SingleExportByIndex(int lPhaseIndex, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Selects the phase by name, converted to a BSTR like the file name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SingleExportByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPhaseName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Deletion uses the same three keys as single export. lPhaseId is an id, so passing a
        /// position here selects a different phase or none.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteById(int lPhaseId);
        
        /// <summary>
        /// Deletes by position. The bool returned by the COM object is the only result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteByIndex(int lPhaseIndex);
        
        /// <summary>
        /// Deletes by phase name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPhaseName);
        
        /// <summary>
        /// Returns the phase configuration with this id as a BatchPhaseConfig interface reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchPhaseConfig ItemById(int lPhaseId);
        
        /// <summary>
        /// Position-based lookup, matching the index form of export and delete.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchPhaseConfig ItemByIndex(int lPhaseIndex);
        
        /// <summary>
        /// Name-based lookup. A name the COM object does not find comes back as whatever it
        /// returns, possibly null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchPhaseConfig ItemByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPhaseName);
    }
    
    /// <summary>
    /// Collection of batch tags with the same three lookup keys as the recipe collections.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D44F8B49-54DE-42A2-AA3D-28258EF50F95")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchTagsClass : IBatchTags, BatchTags {
        
        /// <summary>
        /// lIndex is a position, distinct from the id that ItemById takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchTag ItemByIndex(int lIndex);
        
        /// <summary>
        /// Looks up a tag by name, passed as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchTag ItemByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Looks up a tag by numeric id. Use this for ids, not for positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchTag ItemById(int lId);
    }
    
    /// <summary>
    /// Same layout and DispIds 2 to 12 as BatchPhasesConfigClass, applied to units: whole-file XML
    /// import and export plus single export, delete and lookup by id, position or name.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91C0870B-30D2-4FA6-9F26-66F282D14275")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchUnitsConfigClass : IBatchUnitsConfig, BatchUnitsConfig {
        
        /// <summary>
        /// Exports the whole set of units to the named XML file, reporting through the bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Export([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Imports units from the named XML file. A failure shows only as the returned bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Import([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Exports the one unit whose id is lUnitId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SingleExportById(int lUnitId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Exports by position; lUnitIndex is not an id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SingleExportByIndex(int lUnitIndex, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Exports the unit chosen by name to the given XML file.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SingleExportByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUnitName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXmlFileName);
        
        /// <summary>
        /// Deletes by id. Mixing up the id and index forms would delete a different unit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteById(int lUnitId);
        
        /// <summary>
        /// Deletes by position in the collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteByIndex(int lUnitIndex);
        
        /// <summary>
        /// Deletes the unit with this name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUnitName);
        
        /// <summary>
        /// Returns the unit configuration with this id as a BatchUnitConfig interface reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchUnitConfig ItemById(int lUnitId);
        
        /// <summary>
        /// Position-based lookup that pairs with SingleExportByIndex and DeleteByIndex.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchUnitConfig ItemByIndex(int lUnitIndex);
        
        /// <summary>
        /// Name-based lookup, the last of the three keyed forms this class offers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern BatchUnitConfig ItemByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUnitName);
    }
}
