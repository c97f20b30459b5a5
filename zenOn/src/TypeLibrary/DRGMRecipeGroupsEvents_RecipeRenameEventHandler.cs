/*
 * Handler signature matching RecipeRename, where both the new name and bCancel are returned by
 * reference.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_RecipeRenameEventHandler([MarshalAs(UnmanagedType.Interface), In] RGMRecipe obRecipe, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strNewName, [Out, In] ref bool bCancel);
}
