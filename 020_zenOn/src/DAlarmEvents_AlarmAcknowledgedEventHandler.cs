namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Signature must match the event source exactly; the runtime passes the acknowledged alarm as
    /// a COM interface pointer.
    /// </summary>
    [TypeIdentifier("6f9de1f1-a404-11cf-95d0-0020d58000ec", "zenOn.DAlarmEvents_AlarmAcknowledgedEventHandler")]
    public delegate void DAlarmEvents_AlarmAcknowledgedEventHandler([MarshalAs(UnmanagedType.Interface)] AlarmItem obItem);
}
