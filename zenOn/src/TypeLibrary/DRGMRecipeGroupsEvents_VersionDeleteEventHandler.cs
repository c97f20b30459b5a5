/*
 * Handler signature matching VersionDelete, where only bCancel is returned to the caller.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_VersionDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] RGMRecipe obRecipe, [Out, In] ref bool bCancel);
}
