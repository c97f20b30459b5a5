/*
 * Handler signature matching VersionCreate, where strName is input only and nNewNumber and bCancel
 * return by reference.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_VersionCreateEventHandler([MarshalAs(UnmanagedType.Interface), In] RGMRecipeGroup obRecipeGroup, [MarshalAs(UnmanagedType.BStr), In] string strName, [In, Out] ref int nNewNumber, [In, Out] ref bool bCancel);
}
