/*
 * Callback signature for acknowledged alarms, receiving the AlarmItem as a COM interface.
 */
namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public delegate void DAlarmEvents_AlarmAcknowledgedEventHandler([MarshalAs(UnmanagedType.Interface)] AlarmItem obItem);
}
