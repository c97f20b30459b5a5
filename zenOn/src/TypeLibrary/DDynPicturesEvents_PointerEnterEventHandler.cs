/*
 * Delegate with the same parameters as DDynPicturesEvents.PointerEnter: picture, element, a
 * VARIANT pointer id and the bNew, bInRange and bInContact flags, with no coordinates.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DDynPicturesEvents_PointerEnterEventHandler([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] bool bNew, [In] bool bInRange, [In] bool bInContact);
}
