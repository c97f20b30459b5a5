namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives the changed variable as a COM interface pointer; read its value inside the handler.
    /// </summary>
    [TypeIdentifier("6f9de1f1-a404-11cf-95d0-0020d58000ec", "zenOn.DOnlineVariableEvents_VariableChangeEventHandler")]
    public delegate void DOnlineVariableEvents_VariableChangeEventHandler([MarshalAs(UnmanagedType.Interface)] Variable obVar);
}
