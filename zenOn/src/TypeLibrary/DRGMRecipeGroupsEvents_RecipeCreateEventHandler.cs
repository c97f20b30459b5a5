/*
 * Handler signature matching DRGMRecipeGroupsEvents.RecipeCreate, where the name, the number and
 * the cancel flag all return by reference.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_RecipeCreateEventHandler([MarshalAs(UnmanagedType.Interface), In] RGMRecipeGroup obRecipeGroup, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strNewName, [In, Out] ref int nNewNumber, [In, Out] ref bool bCancel);
}
