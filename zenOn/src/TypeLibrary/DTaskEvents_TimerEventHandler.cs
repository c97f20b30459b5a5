/*
 * Handler signature matching DTaskEvents.Timer, which receives the int lId by value.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DTaskEvents_TimerEventHandler([In] int lId);
}
