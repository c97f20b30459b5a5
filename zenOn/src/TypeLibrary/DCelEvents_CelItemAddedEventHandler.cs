/*
 * Delegate with the same signature as DCelEvents.CelItemAdded, taking the new CelItem.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DCelEvents_CelItemAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] CelItem obItem);
}
