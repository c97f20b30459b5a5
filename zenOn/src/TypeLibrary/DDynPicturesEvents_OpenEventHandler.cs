/*
 * Delegate matching DDynPicturesEvents.Open, taking the DynPicture being opened.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_OpenEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture);
}
