namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Same parameter shape as the other alarm handlers; only the event it is bound to differs.
    /// </summary>
    [TypeIdentifier("6f9de1f1-a404-11cf-95d0-0020d58000ec", "zenOn.DAlarmEvents_AlarmGoesEventHandler")]
    public delegate void DAlarmEvents_AlarmGoesEventHandler([MarshalAs(UnmanagedType.Interface)] AlarmItem obItem);
}
