/*
 * Parameterless handler signature matching DTaskEvents.Main, kept hidden from COM.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DTaskEvents_MainEventHandler();
}
