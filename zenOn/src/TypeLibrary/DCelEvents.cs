/*
 * Declares a dispatch-only COM event interface whose four callbacks report an added CelItem, list
 * selection changes and edited comment text.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E06A3713-5036-4CC3-86DA-937EFEF9B4FC"), TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface DCelEvents
    {
        [DispId(1)]
        void CelItemAdded([In, MarshalAs(UnmanagedType.Interface)] CelItem obItem);
        [DispId(2)]
        void CelListSelectionChanged([In, MarshalAs(UnmanagedType.Interface)] CelItem obItem);
        /// <summary>
        /// The comment text is a BSTR passed by reference, so a value a handler assigns is
        /// marshaled back to the event source.
        /// </summary>
        [DispId(3)]
        void CelItemCommentChanged([In, Out, MarshalAs(UnmanagedType.BStr)] ref string bsText);
        [DispId(4)]
        void SelectionChangedEx([In, Out, MarshalAs(UnmanagedType.Struct)] ref object arrSelection);
    }
}
