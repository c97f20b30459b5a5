/*
 * Parameterless delegate matching DDynPictureEvents.Open, not visible to COM.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPictureEvents_OpenEventHandler();
}
