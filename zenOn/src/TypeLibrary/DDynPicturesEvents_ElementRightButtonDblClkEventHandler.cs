/*
 * Delegate matching DDynPicturesEvents.ElementRightButtonDblClk: picture, element, position and
 * lButton, all passed in only.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_ElementRightButtonDblClkEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In] int lPosX, [In] int lPosY, [In] int lButton);
}
