/*
 * Callback signature for incoming alarms, receiving the AlarmItem as a COM interface.
 */
namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public delegate void DAlarmEvents_AlarmComesEventHandler([MarshalAs(UnmanagedType.Interface)] AlarmItem obItem);
}
