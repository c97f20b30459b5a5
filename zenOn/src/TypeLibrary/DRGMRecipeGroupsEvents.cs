/*
 * Declares a dispatch-only COM event interface for recipe and version operations whose fifteen
 * methods are bound by DispId. The declaration order, which starts with DispId 14, therefore has
 * no effect on dispatch, but each DispId must match the type library. Every parameter marked In,
 * Out is copied back to the COM caller after the handler returns, which covers every cancel flag
 * along with some names, numbers and a status. The five events that take only an RGMRecipe pass it
 * by reference, so a handler may swap the object.
 */
namespace zenOn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("68188D40-B92A-4995-B5EB-63FA69CC4D4F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DRGMRecipeGroupsEvents
    {
        /// <summary>
        /// This method is declared first but carries DispId 14. strName is input only, while
        /// nNewNumber and bCancel return to the caller with whatever values the handler leaves in
        /// them.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void VersionDuplicateRead([MarshalAs(UnmanagedType.Interface), In] RGMRecipeGroup obRecipeGroup, [MarshalAs(UnmanagedType.BStr), In] string strName, [In, Out] ref int nNewNumber, [In, Out] ref bool bCancel);
        /// <summary>
        /// nStatusNew is in-out, so besides setting bCancel a handler can substitute a different
        /// status value that the caller then receives.
        /// </summary>
        [PreserveSig, DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StatusChange([In, MarshalAs(UnmanagedType.Interface)] RGMRecipe obRecipe, [In, Out] ref int nStatusNew, [In, Out] ref bool bCancel);
        /// <summary>
        /// RecipeCreate and RecipeDuplicate let the handler rewrite the name as well as the number
        /// through strNewName, whereas the version events take strName as input only.
        /// </summary>
        [DispId(2), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecipeCreate([In, MarshalAs(UnmanagedType.Interface)] RGMRecipeGroup obRecipeGroup, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strNewName, [In, Out] ref int nNewNumber, [In, Out] ref bool bCancel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3), PreserveSig]
        void VersionCreate([In, MarshalAs(UnmanagedType.Interface)] RGMRecipeGroup obRecipeGroup, [In, MarshalAs(UnmanagedType.BStr)] string strName, [In, Out] ref int nNewNumber, [In, Out] ref bool bCancel);
        [DispId(4), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecipeDuplicate([In, MarshalAs(UnmanagedType.Interface)] RGMRecipeGroup obRecipeGroup, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strNewName, [In, Out] ref int nNewNumber, [In, Out] ref bool bCancel);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void VersionDuplicate([In, MarshalAs(UnmanagedType.Interface)] RGMRecipeGroup obRecipeGroup, [MarshalAs(UnmanagedType.BStr), In] string strName, [In, Out] ref int nNewNumber, [In, Out] ref bool bCancel);
        /// <summary>
        /// obRecipe is passed by reference, so an object the handler assigns replaces the caller's
        /// reference; the same holds for the four other single-recipe events.
        /// </summary>
        [DispId(9), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecipeCreated([MarshalAs(UnmanagedType.Interface), In, Out] ref RGMRecipe obRecipe);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10), PreserveSig]
        void VersionCreated([MarshalAs(UnmanagedType.Interface), In, Out] ref RGMRecipe obRecipe);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void RecipeDuplicated([In, Out, MarshalAs(UnmanagedType.Interface)] ref RGMRecipe obRecipe);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12), PreserveSig]
        void VersionDuplicated([In, Out, MarshalAs(UnmanagedType.Interface)] ref RGMRecipe obRecipe);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(13)]
        void VersionDuplicatedRead([MarshalAs(UnmanagedType.Interface), In, Out] ref RGMRecipe obRecipe);
        /// <summary>
        /// strNewName arrives holding the proposed name and goes back to the caller holding
        /// whatever string the handler leaves in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6), PreserveSig]
        void RecipeRename([In, MarshalAs(UnmanagedType.Interface)] RGMRecipe obRecipe, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strNewName, [In, Out] ref bool bCancel);
        [PreserveSig, DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecipeDelete([In, MarshalAs(UnmanagedType.Interface)] RGMRecipe obRecipe, [In, Out] ref bool bCancel);
        /// <summary>
        /// Like RecipeDelete, this event writes back only bCancel and passes the recipe object
        /// itself in by value.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void VersionDelete([MarshalAs(UnmanagedType.Interface), In] RGMRecipe obRecipe, [In, Out] ref bool bCancel);
        /// <summary>
        /// Unlike the other events, the cancel value here is an int named lCancel. The topic enum,
        /// the group, the name and the version are all input only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(15)]
        void RecipeXMLImport([In] tpRGMRecipeImport nEventTopic, [In, MarshalAs(UnmanagedType.Interface)] RGMRecipeGroup obRecipeGroup, [MarshalAs(UnmanagedType.BStr), In] string strRecipeName, [In] int nRecipeVersion, [In, Out] ref int lCancel);
    }
}
