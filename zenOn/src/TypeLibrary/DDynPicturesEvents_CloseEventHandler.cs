/*
 * Delegate matching DDynPicturesEvents.Close, taking the DynPicture being closed.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_CloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture);
}
