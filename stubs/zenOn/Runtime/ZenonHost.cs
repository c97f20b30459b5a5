// Stands in for the Running Object Table lookup of the zenon Runtime (Marshal.GetActiveObject("zenOn.Application")),
// which Mono does not implement: there the stand-in runtime of this folder is the running zenon.
using System;
using System.Runtime.InteropServices;
using zenOn.Runtime;

namespace zenOn
{
    public static class ZenonHost
    {
        /// <summary>
        /// Marshal.GetActiveObject where COM works; under Mono (NotImplementedException) the stand-in runtime, loaded
        /// from $ZENON_RUNTIME or zenon.json beside the program. Without a data file it fails as GetActiveObject
        /// does when zenon is not running.
        /// </summary>
        public static object GetActiveObject(string progID)
        {
            try
            {
                return Marshal.GetActiveObject(progID);
            }
            catch (NotImplementedException) when (progID == "zenOn.Application")
            {
                return ZenonRuntime.Running();
            }
        }
    }
}
