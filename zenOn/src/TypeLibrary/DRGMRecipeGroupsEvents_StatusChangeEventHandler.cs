/*
 * Handler signature matching StatusChange, where nStatusNew and bCancel are written back to the
 * caller.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_StatusChangeEventHandler([MarshalAs(UnmanagedType.Interface), In] RGMRecipe obRecipe, [In, Out] ref int nStatusNew, [In, Out] ref bool bCancel);
}
