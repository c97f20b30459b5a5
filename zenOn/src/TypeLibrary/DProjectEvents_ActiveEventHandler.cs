/*
 * Parameterless handler signature matching DProjectEvents.Active, kept hidden from COM.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DProjectEvents_ActiveEventHandler();
}
