/*
 * Handler signature matching RecipeXMLImport, where only the int lCancel is passed back to the
 * caller and every other parameter is input.
 */
namespace zenOn
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DRGMRecipeGroupsEvents_RecipeXMLImportEventHandler([In] tpRGMRecipeImport nEventTopic, [In, MarshalAs(UnmanagedType.Interface)] RGMRecipeGroup obRecipeGroup, [MarshalAs(UnmanagedType.BStr), In] string strRecipeName, [In] int nRecipeVersion, [Out, In] ref int lCancel);
}
