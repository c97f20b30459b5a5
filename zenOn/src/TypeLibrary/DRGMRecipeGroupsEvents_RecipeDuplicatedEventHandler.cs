/*
 * Handler signature matching RecipeDuplicated, which receives the recipe object by reference.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_RecipeDuplicatedEventHandler([Out, In, MarshalAs(UnmanagedType.Interface)] ref RGMRecipe obRecipe);
}
