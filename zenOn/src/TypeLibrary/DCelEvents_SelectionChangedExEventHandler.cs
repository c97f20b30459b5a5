/*
 * Delegate matching DCelEvents.SelectionChangedEx; arrSelection is a VARIANT passed by reference
 * both ways.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DCelEvents_SelectionChangedExEventHandler([In, Out, MarshalAs(UnmanagedType.Struct)] ref object arrSelection);
}
