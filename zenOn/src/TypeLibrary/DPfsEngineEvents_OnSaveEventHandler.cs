/*
 * Parameterless handler signature, kept out of COM type exports by ComVisible(false).
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DPfsEngineEvents_OnSaveEventHandler();
}
