/*
 * Handler signature matching VersionDuplicated, which receives the recipe object by reference.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_VersionDuplicatedEventHandler([Out, In, MarshalAs(UnmanagedType.Interface)] ref RGMRecipe obRecipe);
}
