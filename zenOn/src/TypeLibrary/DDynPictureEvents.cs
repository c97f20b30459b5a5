/*
 * Declares a dispatch-only COM event interface with parameterless Open, Close and Timer callbacks,
 * reached through DispIds 1, 2 and 4.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 2), Guid("0F3205E9-D8D5-11D1-9772-080009ABB492"), TypeLibType((short) 0x1000)]
    public interface DDynPictureEvents
    {
        [DispId(1)]
        void Open();
        [DispId(2)]
        void Close();
        [DispId(4)]
        void Timer();
    }
}
