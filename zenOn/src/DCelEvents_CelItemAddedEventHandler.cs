/*
 * Callback signature that receives the added CelItem as a COM interface pointer.
 */
namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifier lets this embedded type count as equivalent to same-named types.
    /// </summary>
    [TypeIdentifier("6f9de1f1-a404-11cf-95d0-0020d58000ec", "zenOn.DCelEvents_CelItemAddedEventHandler")]
    public delegate void DCelEvents_CelItemAddedEventHandler([MarshalAs(UnmanagedType.Interface)] CelItem obItem);
}
