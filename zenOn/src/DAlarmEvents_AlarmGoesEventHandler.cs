/*
 * Callback signature for outgoing alarms, receiving the AlarmItem as a COM interface.
 */
namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public delegate void DAlarmEvents_AlarmGoesEventHandler([MarshalAs(UnmanagedType.Interface)] AlarmItem obItem);
}
