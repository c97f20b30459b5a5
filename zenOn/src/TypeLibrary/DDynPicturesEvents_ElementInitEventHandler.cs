/*
 * Delegate matching DDynPicturesEvents.ElementInit, taking only the Element.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_ElementInitEventHandler([In, MarshalAs(UnmanagedType.Interface)] Element obElement);
}
