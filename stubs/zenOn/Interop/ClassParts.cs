// Stands in for the members of the zenon type library's coclasses that the zenOn/src/TypeLibrary slices of AlarmClass, AlarmItemClass
// and OnlineVariableClass (Interop.zenOn.2.cs, .8.cs) lack: their events and properties, which the interfaces
// these classes implement carry (see ObjectModel.cs). Like the rest of those classes they are runtime-provided (extern).
using System;
using System.Runtime.CompilerServices;

namespace zenOn
{
    public partial class AlarmClass
    {
        public virtual extern event DAlarmEvents_AlarmComesEventHandler AlarmComes;
        public virtual extern event DAlarmEvents_AlarmGoesEventHandler AlarmGoes;
        public virtual extern event DAlarmEvents_AlarmAcknowledgedEventHandler AlarmAcknowledged;
    }

    public partial class AlarmItemClass
    {
        public virtual extern string Text { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern DateTime Timecomes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern DateTime Timegoes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern DateTime TimeAcknowledged { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern dynamic Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern string User { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern string Projectname { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class OnlineVariableClass
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern event DOnlineVariableEvents_VariableChangeEventHandler VariableChange;
    }
}
