/*
 * Delegate with the same fourteen parameters as DDynPicturesEvents.PointerDown: picture, element,
 * a VARIANT pointer id, the bNew, bInRange, bInContact and bPrimary flags, five button flags and
 * the coordinates.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_PointerDownEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] bool bNew, [In] bool bInRange, [In] bool bInContact, [In] bool bPrimary, [In] bool bFirstButton, [In] bool bSecondButton, [In] bool bThirdButton, [In] bool bFourthButton, [In] bool bFifthButton, [In] int lX, [In] int lY);
}
