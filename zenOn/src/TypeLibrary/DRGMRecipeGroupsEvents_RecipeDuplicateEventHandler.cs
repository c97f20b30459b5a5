/*
 * Handler signature matching RecipeDuplicate, where the name, the number and the cancel flag all
 * flow back to the caller.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_RecipeDuplicateEventHandler([MarshalAs(UnmanagedType.Interface), In] RGMRecipeGroup obRecipeGroup, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strNewName, [In, Out] ref int nNewNumber, [Out, In] ref bool bCancel);
}
