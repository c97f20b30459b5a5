// Stands in for the zenon runtime's object-model interfaces (type library "zenOn") that the connector
// (ZenonConnector) and the Data-Source Manager (BelmeTor's DataSourceType.cs, ZenonVariables.cs, ZenonOnlineVariables.cs)
// call, but that neither zenOn/src nor zenOn/src/TypeLibrary defines: the coclass interfaces (Application, Project, Alarm, ...), the
// collections, and the members the method-only type-library slices lack. Only the members those callers use are declared.
// A VARIANT that callers assign to a typed variable is `dynamic`, as with embedded interop types.
// No DispIds are known for the added members, so these serve managed implementations (stubs/zenOn's runtime);
// for a real zenon on Windows the vendor's interop assembly is the one to build against.
using System;

namespace zenOn
{
    public interface Application : IApplication { }

    public interface Projects
    {
        int Count { get; }
        Project Item(object vIndex);
    }

    public interface Project : IProject { }

    public interface Variables
    {
        int Count { get; }
        Variable Item(object vIndex);
    }

    public interface Variable : IVariable { }

    public interface IOnlineVariables
    {
        OnlineVariable CreateOnlineVariables(string Name);
        bool DeleteOnlineVariables(string Name);
    }

    public interface OnlineVariables : IOnlineVariables { }

    public interface IOnlineVariable
    {
        int Count { get; }
        bool Add(string szPvName);
        Variable Item(object vID);
        bool Define();
    }

    public interface DOnlineVariableEvents_Event
    {
        event DOnlineVariableEvents_VariableChangeEventHandler VariableChange;
    }

    public interface OnlineVariable : IOnlineVariable, DOnlineVariableEvents_Event { }

    public interface DAlarmEvents_Event
    {
        event DAlarmEvents_AlarmComesEventHandler AlarmComes;
        event DAlarmEvents_AlarmGoesEventHandler AlarmGoes;
        event DAlarmEvents_AlarmAcknowledgedEventHandler AlarmAcknowledged;
    }

    public interface Alarm : IAlarm, DAlarmEvents_Event { }

    public interface AlarmItem : IAlarmItem
    {
        string Text { get; }
        DateTime Timecomes { get; }
        DateTime Timegoes { get; }
        DateTime TimeAcknowledged { get; }
        dynamic Value { get; }
        string User { get; }
        string Projectname { get; }
    }

    public interface AlarmItems : IAlarmItems { }

    public interface DCelEvents_Event
    {
        event DCelEvents_CelItemAddedEventHandler CelItemAdded;
    }

    public interface Cel : ICel, DCelEvents_Event { }

    public interface CelItem : ICelItem
    {
        string Text { get; }
        DateTime Time { get; }
        dynamic Value { get; }
        string User { get; }
        string VariableName { get; }
    }

    public interface CelItems : ICelItems { }

    public interface Archives : IArchives
    {
        int Count { get; }
    }

    public interface Archive : IArchive { }

    public interface ArchiveVariables : IArchiveVariables
    {
        int Count { get; }
    }

    public interface ArchiveVariable : IArchiveVariable
    {
        string Name { get; }
    }

    public interface ArchiveFilters : IArchiveFilters { }

    public interface ArchiveFilter : IArchiveFilter { }

    public interface ArchiveFilterVariables : IArchiveFilterVariables { }

    public interface ArchiveFilterVariable : IArchiveFilterVariable { }

    public interface ArchiveValues : IArchiveValues
    {
        ArchiveFilterVariable Parent { get; }
        int Count { get; }
    }

    public interface ArchiveValue : IArchiveValue { }

    public interface SystemModelManager : ISystemModelManager { }

    public interface SystemModel : ISystemModel { }

    public interface SystemModelGroup : ISystemModelGroup { }
}
