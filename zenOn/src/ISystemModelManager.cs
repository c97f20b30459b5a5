/*
 * This is the manager returned by IProject.SystemModelManager, and it exposes just a Count.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial interface ISystemModelManager
    {
        [DispId(1)]
        int Count { [DispId(1)] get; [DispId(1)] set; }
    }
}
