/*
 * Handler signature matching ActivityChanged, where the tpSapActivity value is passed by value.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DSapFunctionEvents_ActivityChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] SapFunction obFunction, [In] tpSapActivity Activity);
}
