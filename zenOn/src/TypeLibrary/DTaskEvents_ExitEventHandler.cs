/*
 * Parameterless handler signature matching DTaskEvents.Exit, kept hidden from COM.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DTaskEvents_ExitEventHandler();
}
