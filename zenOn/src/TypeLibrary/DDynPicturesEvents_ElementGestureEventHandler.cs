/*
 * Delegate matching DDynPicturesEvents.ElementGesture; interactionContextOutput is an untyped
 * VARIANT passed in only.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_ElementGestureEventHandler([In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object interactionContextOutput);
}
