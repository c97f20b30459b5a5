/*
 * Delegate matching DDynPicturesEvents.NCPointerUp, which, unlike NCPointerDown, carries no
 * hit-test result.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_NCPointerUpEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] int lX, [In] int lY);
}
