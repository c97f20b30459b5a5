/*
 * Handler signature matching VersionDuplicate, where strName is input only while nNewNumber and
 * bCancel are in-out.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_VersionDuplicateEventHandler([In, MarshalAs(UnmanagedType.Interface)] RGMRecipeGroup obRecipeGroup, [MarshalAs(UnmanagedType.BStr), In] string strName, [In, Out] ref int nNewNumber, [In, Out] ref bool bCancel);
}
