/*
 * Delegate matching DCelEvents.CelItemCommentChanged; assigning bsText changes the string handed
 * back.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DCelEvents_CelItemCommentChangedEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string bsText);
}
