/*
 * Handler signature matching RecipeCreated, which receives the recipe object by reference.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_RecipeCreatedEventHandler([In, MarshalAs(UnmanagedType.Interface), Out] ref RGMRecipe obRecipe);
}
