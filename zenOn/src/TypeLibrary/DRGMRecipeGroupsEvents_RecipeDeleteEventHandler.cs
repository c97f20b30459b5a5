/*
 * Handler signature matching RecipeDelete, where only bCancel is written back to the caller.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_RecipeDeleteEventHandler([MarshalAs(UnmanagedType.Interface), In] RGMRecipe obRecipe, [In, Out] ref bool bCancel);
}
