/*
 * Delegate matching DDynPicturesEvents.ElementLeftButtonUp: picture, element, position and
 * lButton, passed in only.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_ElementLeftButtonUpEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In] int lPosX, [In] int lPosY, [In] int lButton);
}
