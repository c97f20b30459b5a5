namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Raised with the alarm item as a COM interface; the delegate shape is matched by type
    /// identity, so keep it unchanged.
    /// </summary>
    [TypeIdentifier("6f9de1f1-a404-11cf-95d0-0020d58000ec", "zenOn.DAlarmEvents_AlarmComesEventHandler")]
    public delegate void DAlarmEvents_AlarmComesEventHandler([MarshalAs(UnmanagedType.Interface)] AlarmItem obItem);
}
