/*
 * Delegate matching DDynPicturesEvents.PointerCaptureChanged: picture, a VARIANT pointer id, then
 * a window handle as an int aliased to OLE_HANDLE.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_PointerCaptureChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In, ComAliasName("stdole.OLE_HANDLE")] int hWnd);
}
