/*
 * Delegate matching DDynPicturesEvents.PictureGesture; interactionContextOutput is an untyped
 * VARIANT passed in only.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_PictureGestureEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Struct)] object interactionContextOutput);
}
