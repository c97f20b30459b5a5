/*
 * Handler signature matching VersionDuplicatedRead, which receives the recipe object by reference.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_VersionDuplicatedReadEventHandler([MarshalAs(UnmanagedType.Interface), In, Out] ref RGMRecipe obRecipe);
}
