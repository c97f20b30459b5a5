/*
 * Declares a dispatch-only COM event interface for pictures that covers open, close and window
 * moves, element initialization, mouse button and hover events on elements, raw touch data and
 * manipulation phases, gestures, pointer input, and NC pointer events that carry a hit-test
 * result. The source calls these through IDispatch by DispId, so each DispId must stay as
 * declared, while declaration order does not matter. Unlike DDynPictureEvents, most callbacks here
 * name the DynPicture concerned.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch and TypeLibType 0x1000 is
    /// TypeLibTypeFlags.FDispatchable, so handlers are invoked through IDispatch.Invoke rather than
    /// a vtable.
    /// </summary>
    [ComImport, InterfaceType((short) 2), Guid("0F3205E6-D8D5-11D1-9772-080009ABB492"), TypeLibType((short) 0x1000)]
    public interface DDynPicturesEvents
    {
        /// <summary>
        /// Each touch field arrives as its own int array passed by reference. None has MarshalAs,
        /// so default interop array marshaling applies.
        /// </summary>
        [DispId(12)]
        void TouchEvent(ref int[] pvX, ref int[] pvY, ref int[] pvSource, ref int[] PvID, ref int[] pvFlags, ref int[] pvMask, ref int[] pvTime, ref int[] pvExtraInfo, ref int[] pvXContact, ref int[] pvYContact);
        /// <summary>
        /// The manipulation callbacks use DispIds 13 to 15. Start gives only a point, while delta
        /// and complete add translation, scale, rotation and a contact count.
        /// </summary>
        [DispId(13)]
        void TouchManipulationStartEvent([In] int lX, [In] int lY);
        [DispId(14)]
        void TouchManipulationDeltaEvent([In] int lX, [In] int lY, [In] int lTransX, [In] int lTransY, [In] float fScaleFactor, [In] float fRotation, [In] int lContacts);
        [DispId(15)]
        void TouchManipulationCompleteEvent([In] int lX, [In] int lY, [In] int lTransX, [In] int lTransY, [In] float fScaleFactor, [In] float fRotation, [In] int lContacts);
        /// <summary>
        /// Open, Close and WindowPosChanged keep DispIds 1 to 3 even though they are declared after
        /// the touch events.
        /// </summary>
        [DispId(1)]
        void Open([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture);
        [DispId(2)]
        void Close([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture);
        [DispId(3)]
        void WindowPosChanged([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture);
        /// <summary>
        /// ElementInit passes only the Element, with no DynPicture argument.
        /// </summary>
        [DispId(11)]
        void ElementInit([In, MarshalAs(UnmanagedType.Interface)] Element obElement);
        /// <summary>
        /// The seven element mouse callbacks share one parameter list: picture, element, position
        /// and lButton. They occupy DispIds 4 through 10, with ElementMouseOver at 4.
        /// </summary>
        [DispId(5)]
        void ElementRightButtonDblClk([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In] int lPosX, [In] int lPosY, [In] int lButton);
        [DispId(6)]
        void ElementRightButtonDown([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In] int lPosX, [In] int lPosY, [In] int lButton);
        [DispId(7)]
        void ElementRightButtonUp([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In] int lPosX, [In] int lPosY, [In] int lButton);
        [DispId(8)]
        void ElementLeftButtonDblClick([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In] int lPosX, [In] int lPosY, [In] int lButton);
        [DispId(9)]
        void ElementLeftButtonDown([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In] int lPosX, [In] int lPosY, [In] int lButton);
        [DispId(10)]
        void ElementLeftButtonUp([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In] int lPosX, [In] int lPosY, [In] int lButton);
        [DispId(4)]
        void ElementMouseOver([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In] int lPosX, [In] int lPosY, [In] int lButton);
        /// <summary>
        /// TypeLibFunc 0x40 is TypeLibFuncFlags.FHidden and marks this and every later callback as
        /// hidden in the type library. The gesture payload is an untyped VARIANT.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x1f)]
        void PictureGesture([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Struct)] object interactionContextOutput);
        /// <summary>
        /// Mirrors PictureGesture but passes an Element instead of the picture.
        /// </summary>
        [DispId(0x20), TypeLibFunc(0x40)]
        void ElementGesture([In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object interactionContextOutput);
        /// <summary>
        /// vPointerId arrives as a VARIANT rather than an int. Four state flags and five button
        /// flags come as separate booleans ahead of the coordinates.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x10)]
        void PointerDown([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] bool bNew, [In] bool bInRange, [In] bool bInContact, [In] bool bPrimary, [In] bool bFirstButton, [In] bool bSecondButton, [In] bool bThirdButton, [In] bool bFourthButton, [In] bool bFifthButton, [In] int lX, [In] int lY);
        /// <summary>
        /// PointerEnter and PointerLeave carry only state flags, with no button flags or
        /// coordinates.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x11)]
        void PointerEnter([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] bool bNew, [In] bool bInRange, [In] bool bInContact);
        [DispId(0x12), TypeLibFunc(0x40)]
        void PointerLeave([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] bool bInRange, [In] bool bInContact);
        /// <summary>
        /// PointerUp puts bIsCanceled where PointerDown has bNew; the rest of the parameter list is
        /// identical.
        /// </summary>
        [DispId(0x13), TypeLibFunc(0x40)]
        void PointerUp([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] bool bIsCanceled, [In] bool bInRange, [In] bool bInContact, [In] bool bPrimary, [In] bool bFirstButton, [In] bool bSecondButton, [In] bool bThirdButton, [In] bool bFourthButton, [In] bool bFifthButton, [In] int lX, [In] int lY);
        /// <summary>
        /// Decimal DispId 20 equals 0x14, which falls between PointerUp at 0x13 and PointerWheel at
        /// 0x15.
        /// </summary>
        [TypeLibFunc(0x40), DispId(20)]
        void PointerUpdate([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] bool bNew, [In] bool bInRange, [In] bool bInContact, [In] bool bPrimary, [In] bool bFirstButton, [In] bool bSecondButton, [In] bool bThirdButton, [In] bool bFourthButton, [In] bool bFifthButton, [In] int lX, [In] int lY);
        /// <summary>
        /// PointerWheel and PointerHWheel share one shape, a wheel delta plus position, and differ
        /// only in DispId.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x15)]
        void PointerWheel([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] int lWheelDelta, [In] int lX, [In] int lY);
        [DispId(0x16), TypeLibFunc(0x40)]
        void PointerHWheel([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Interface)] Element obElement, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] int lWheelDelta, [In] int lX, [In] int lY);
        /// <summary>
        /// NCPointerDown and NCPointerUpdate take no Element but add lHitTestResult, while
        /// NCPointerUp omits the hit-test value.
        /// </summary>
        [DispId(0x1a), TypeLibFunc(0x40)]
        void NCPointerDown([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] int lHitTestResult, [In] int lX, [In] int lY);
        [TypeLibFunc(0x40), DispId(0x1b)]
        void NCPointerUp([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] int lX, [In] int lY);
        [DispId(0x1c), TypeLibFunc(0x40)]
        void NCPointerUpdate([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In] int lHitTestResult, [In] int lX, [In] int lY);
        /// <summary>
        /// hWnd is a 32-bit int aliased to stdole.OLE_HANDLE. Here vPointerId comes last, unlike in
        /// the other pointer callbacks.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x1d)]
        void PointerActivate([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, ComAliasName("stdole.OLE_HANDLE")] int hWnd, [In] int lHitTestResult, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId);
        /// <summary>
        /// Decimal DispId 30 equals 0x1e, which falls between PointerActivate at 0x1d and
        /// PictureGesture at 0x1f.
        /// </summary>
        [DispId(30), TypeLibFunc(0x40)]
        void PointerCaptureChanged([In, MarshalAs(UnmanagedType.Interface)] DynPicture obDynPicture, [In, MarshalAs(UnmanagedType.Struct)] object vPointerId, [In, ComAliasName("stdole.OLE_HANDLE")] int hWnd);
    }
}
