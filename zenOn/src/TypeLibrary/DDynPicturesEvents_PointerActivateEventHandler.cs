/*
 * Delegate matching DDynPicturesEvents.PointerActivate; hWnd is an int aliased to
 * stdole.OLE_HANDLE, and the pointer id comes last.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_PointerActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, ComAliasName("stdole.OLE_HANDLE")] int hWnd, [In] int lHitTestResult, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId);
}
