/*
 * Handler signature matching VersionDuplicateRead, where strName is input only while nNewNumber
 * and bCancel are in-out.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_VersionDuplicateReadEventHandler([MarshalAs(UnmanagedType.Interface), In] RGMRecipeGroup obRecipeGroup, [In, MarshalAs(UnmanagedType.BStr)] string strName, [Out, In] ref int nNewNumber, [Out, In] ref bool bCancel);
}
