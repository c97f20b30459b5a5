/*
 * Callback signature for variable changes, receiving the Variable as a COM interface.
 */
namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public delegate void DOnlineVariableEvents_VariableChangeEventHandler([MarshalAs(UnmanagedType.Interface)] Variable obVar);
}
