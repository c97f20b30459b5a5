// Stands in for the rest of the zenon type library ("zenOn", the runtime's COM interop) that the zenOn/src/TypeLibrary slices name but
// that no part of the repository defines: coclass interfaces, outgoing event interfaces, interfaces, enums and the
// Passwords event sink. Declared from those slices' own lines with only what those lines need: no caller uses any of them,
// so they carry no members (an enum no members, a delegate no parameters, since no line raises or handles it).
// A coclass interface inherits the interface its *Class lists first, as a type library's coclass does.
using System;
using System.Runtime.InteropServices;

// zenOn/src/TypeLibrary/Interop.zenOn.5.cs has "using stdole;" (the OLE Automation library); nothing in it uses a stdole type.
namespace stdole { }

namespace zenOn
{
    // Coclass interfaces.
    public interface ALCEngine : IALCEngine { }
    public interface ALCGraphElem : IALCGraphElem { }
    public interface ALCNode : IALCNode { }
    public interface ArchiveED : IArchiveED { }
    public interface ArchiveVarED : IArchiveVarED { }
    public interface ArchivesED : IArchivesED { }
    public interface ArvTemplate : IArvTemplate { }
    public interface ArvTemplates : IArvTemplates { }
    public interface BatchConfig : IBatchConfig { }
    public interface BatchControlRecipe : IBatchControlRecipe { }
    public interface BatchControlRecipes : IBatchControlRecipes { }
    public interface BatchManager : IBatchManager { }
    public interface BatchMasterRecipe : IBatchMasterRecipe { }
    public interface BatchMasterRecipes : IBatchMasterRecipes { }
    public interface BatchPhaseChanges : IBatchPhaseChanges { }
    public interface BatchPhasesConfig : IBatchPhasesConfig { }
    public interface BatchTags : IBatchTags { }
    public interface BatchUnitsConfig : IBatchUnitsConfig { }
    public interface Driver : IDriver { }
    public interface FileManager : IFileManager { }
    public interface FileManagerFileItem : IFileManagerFileItem { }
    public interface FileManagerFolder : IFileManagerFolder { }
    public interface FontItem : IFontItem { }
    public interface FontList : IFontList { }
    public interface FontLists : IFontLists { }
    public interface Interlocking : IInterlocking { }
    public interface Limit : ILimit { }
    public interface MDITemplate : IMDITemplate { }
    public interface MDITemplates : IMDITemplates { }
    public interface MdiElement : IMdiElement { }
    public interface MdiElements : IMdiElements { }
    public interface MessageControl : IMessageControl { }
    public interface MessageControlMessage : IMessageControlMessage { }
    public interface Passwords : IPasswords { }
    public interface PfsCalendar : IPfsCalendar { }
    public interface PfsGroup : IPfsGroup { }
    public interface PfsModellBreak : IPfsModellBreak { }
    public interface PfsModellBreaks : IPfsModellBreaks { }
    public interface PfsModellShift : IPfsModellShift { }
    public interface PfsModellShifts : IPfsModellShifts { }
    public interface PfsSchedule : IPfsSchedule { }
    public interface PfsScheduleDays : IPfsScheduleDays { }
    public interface PfsScheduleLink : IPfsScheduleLink { }
    public interface PfsScheduleLinks : IPfsScheduleLinks { }
    public interface PfsScheduleTime : IPfsScheduleTime { }
    public interface PfsScheduleTimes : IPfsScheduleTimes { }
    public interface PfsScheduleValue : IPfsScheduleValue { }
    public interface PfsScheduleValues : IPfsScheduleValues { }
    public interface PfsSchedules : IPfsSchedules { }
    public interface PfsSwitchingPointFilter : IPfsSwitchingPointFilter { }
    public interface PfsTimeModell : IPfsTimeModell { }
    public interface PfsTimeModells : IPfsTimeModells { }
    public interface PictureFilter : IPictureFilter { }
    public interface RtFunction : IRtFunction { }
    public interface RtFunctions : IRtFunctions { }
    public interface SapFunction : ISapFunction { }
    public interface SapFunctions : ISapFunctions { }
    public interface SapParameters : ISapParameters { }
    public interface SapRows : ISapRows { }
    public interface SapTable : ISapTable { }
    public interface SapTables : ISapTables { }
    public interface ScheduleFunctions : IScheduleFunctions { }
    public interface ScheduleGroups : IScheduleGroups { }
    public interface ScheduleSwitchingPeriods : IScheduleSwitchingPeriods { }
    public interface ScheduleSwitchingPoints : IScheduleSwitchingPoints { }
    public interface ScheduleVariables : IScheduleVariables { }
    public interface Scheduler : IScheduler { }
    public interface Schedules : ISchedules { }
    public interface Script : IScript { }
    public interface State : IState { }
    public interface Task : ITask { }
    public interface Tasks : ITasks { }
    public interface Template : ITemplate { }
    public interface Templates : ITemplates { }
    public interface TextList : ITextList { }
    public interface TextListManager : ITextListManager { }
    public interface TimeFunction : ITimeFunction { }
    public interface TimeFunctions : ITimeFunctions { }
    public interface ALCEdge { }
    public interface ALCGraphAlias { }
    public interface ApplicationED { }
    public interface BatchPhaseConfig { }
    public interface BatchRecipeId { }
    public interface BatchTag { }
    public interface BatchUnitConfig { }
    public interface DynPicture { }
    public interface Element { }
    public interface PfsEvent { }
    public interface PfsHoliday { }
    public interface PfsScheduleDay { }
    public interface RGMRecipe { }
    public interface RGMRecipeGroup { }
    public interface SapParameter { }
    public interface SapRow { }
    public interface ScheduleCustomPeriod { }
    public interface ScheduleFunction { }
    public interface ScheduleGroup { }
    public interface ScheduleStandardDay { }
    public interface ScheduleSwitchingPeriod { }
    public interface ScheduleSwitchingPoint { }
    public interface ScheduleVariable { }
    public interface User { }
    public interface UserGroup { }
    public interface VarType { }

    // Interfaces that a *Class implements (its members are declared on the class).
    public interface IMessageControl { }
    public interface IMessageControlMessage { }
    public interface IPasswords { }
    public interface IPfsCalendar { }
    public interface IPfsTimeModell { }
    public interface IPfsTimeModells { }
    public interface IPictureFilter { }
    public interface ITimeFunctions { }

    // Outgoing event interfaces that a *Class, *_EventProvider or *_SinkHelper implements; their events are not
    // declared by any slice (the providers only have add_/remove_ methods), so they carry none here.
    public interface DALCEngineEvents_Event { }
    public interface DApplicationEvents_Event { }
    public interface DBatchManagerEvents_Event { }
    public interface DMessageControlEvents_Event { }
    public interface DPasswordsEvents_Event { }
    public interface DRtFunctionsEvents_Event { }
    public interface DSapFunctionEvents_Event { }
    public interface DStateEvents { }
    public interface DStateEvents_Event { }
    public interface DTaskEvents_Event { }
    public interface DTemplatesEvents_Event { }

    // Enums used as parameter types only.
    public enum tpArvVarCal { }
    public enum tpBatchCRStateFilter { }
    public enum tpCRCreateResult { }
    public enum tpDebugPrintStyle { }
    public enum tpFunctionTypes { }

    // The Passwords events: DPasswordsEvents_EventProvider (zenOn/src/TypeLibrary/Interop.zenOn.cs) keeps one sink helper per handler.
    public delegate void DPasswordsEvents_UserChangeEventHandler();
    public delegate void DPasswordsEvents_ValidatePasswordEventHandler();

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class DPasswordsEvents_SinkHelper
    {
        public int m_dwCookie;
        public DPasswordsEvents_UserChangeEventHandler m_UserChangeDelegate;
        public DPasswordsEvents_ValidatePasswordEventHandler m_ValidatePasswordDelegate;

        internal DPasswordsEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
