/*
 * Parameterless handler signature matching DProjectEvents.ServerToSb, kept hidden from COM.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DProjectEvents_ServerToSbEventHandler();
}
