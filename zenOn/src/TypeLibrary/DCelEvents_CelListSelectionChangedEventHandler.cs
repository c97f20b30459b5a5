/*
 * Delegate matching DCelEvents.CelListSelectionChanged, taking the CelItem passed with the change.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DCelEvents_CelListSelectionChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] CelItem obItem);
}
