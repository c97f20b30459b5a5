/*
 * Handler signature matching VersionCreated, which receives the recipe object by reference.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_VersionCreatedEventHandler([Out, In, MarshalAs(UnmanagedType.Interface)] ref RGMRecipe obRecipe);
}
