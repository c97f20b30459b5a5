/*
 * Delegate matching DDynPicturesEvents.NCPointerUpdate: picture, a VARIANT pointer id, a hit-test
 * result and coordinates.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_NCPointerUpdateEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] int lHitTestResult, [In] int lX, [In] int lY);
}
