/*
 * Declares managed views of COM dual interfaces, so C# code can call native objects either through
 * their vtables or through IDispatch using the DispId on each member. Nothing here runs on its
 * own: the runtime builds a wrapper when a COM object is cast to one of these interfaces. Each
 * call then crosses into native code, with its arguments converted as the MarshalAs attributes
 * say. Several members return further COM objects, so callers reach nested objects through chained
 * calls.
 */
using System;
using System.Runtime.InteropServices;

namespace zenOn
{
   /// <summary>
   /// Because the interface is dual, its methods must be declared in the same order as the native
   /// vtable. Inserting or reordering members shifts every later slot, so early-bound calls land on
   /// the wrong native method even though the DispIds stay right. Each bool result is marshaled as
   /// a VARIANT_BOOL, and a failing HRESULT is raised as a COMException rather than returned as
   /// false.
   /// </summary>
   [ComImport, Guid("0725EF9C-098B-486E-A7D3-2FBF0D0AA3C6"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual)]
   public interface IScheduler
   {
      [DispId(2)]
      bool Save();
      [DispId(3)]
      void Undo();
      [DispId(4)]
      bool Get();
      [DispId(5)]
      bool CheckOut();
      [DispId(6)]
      bool CheckIn();
      [DispId(7)]
      bool UndoCheckOut();
      [DispId(8)]
      bool IsLocked();
      [DispId(9)]
      bool IsCheckedOut();
      [DispId(10)]
      bool IsDifferent();
   }

   [ComImport, Guid("727BDF9A-110E-4F2C-90C8-898D9B53AC0D"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual)]
   public interface ISchedules
   {
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.Interface)]
      ScheduleCustomPeriod CreateCustomPeriod(DateTime Start, DateTime End);
      [DispId(3)]
      bool DeleteCustomPeriod(int Index);
      [DispId(4)]
      [return: MarshalAs(UnmanagedType.Interface)]
      ScheduleStandardDay GetStandardDay(tpScheduleDayType Day);
      [DispId(5)]
      [return: MarshalAs(UnmanagedType.Interface)]
      ScheduleCustomPeriod GetCustomPeriod(int Index);
   }

   [ComImport, Guid("71855FA9-D13A-461B-978C-A437D8384174"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual)]
   public interface IScript
   {
      [DispId(9)]
      bool Add(int nFuncID);
      [DispId(10)]
      bool Remove(int nFuncID);
      [DispId(11)]
      [return: MarshalAs(UnmanagedType.Interface)]
      RtFunction Item([MarshalAs(UnmanagedType.Struct)] object vPosition);
      [DispId(264)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
      /// <summary>
      /// get_DynProperties and set_DynProperties share DispId 254, so IDispatch sees them as one
      /// property. In C# they stay plain methods, and callers must use the get_ and set_ names
      /// directly.
      /// </summary>
      [DispId(254)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
      [DispId(254)]
      void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
   }

   /// <summary>
   /// Adds to collection access the same check-out group as IScheduler, but under DispIds 14 to 20.
   /// A late-bound caller therefore can't reuse IScheduler's numbers against this interface.
   /// </summary>
   [ComImport, Guid("740AEDE0-7009-4114-B29E-46D5548B2ADF"), TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IScripts
   {
      [DispId(9)]
      [return: MarshalAs(UnmanagedType.Interface)]
      Script Item([MarshalAs(UnmanagedType.Struct)] object vPosition);
      [DispId(10)]
      [return: MarshalAs(UnmanagedType.Interface)]
      Script Create([MarshalAs(UnmanagedType.BStr)] string bsName);
      [DispId(11)]
      bool Delete([MarshalAs(UnmanagedType.BStr)] string bsName);
      [DispId(255)]
      bool Export([MarshalAs(UnmanagedType.BStr)] string bsFileName);
      /// <summary>
      /// vIndexOrName is passed as a VARIANT, so which script gets exported depends on how the
      /// native side reads the value it receives.
      /// </summary>
      [DispId(265)]
      bool SingleExport([MarshalAs(UnmanagedType.Struct)] object vIndexOrName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
      [DispId(256)]
      bool Import([MarshalAs(UnmanagedType.BStr)] string bsFileName);
      [DispId(264)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
      [DispId(254)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
      [DispId(254)]
      void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
      [DispId(14)]
      bool Get();
      [DispId(15)]
      bool CheckOut();
      [DispId(16)]
      bool CheckIn();
      [DispId(17)]
      bool UndoCheckOut();
      [DispId(18)]
      bool IsLocked();
      [DispId(19)]
      bool IsCheckedOut();
      [DispId(20)]
      bool IsDifferent();
   }

   [ComImport, Guid("EBAE4C7F-E28A-11D2-9863-080009ABB492"), TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IState
   {
      [DispId(264)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
      [DispId(254)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath);
      [DispId(254)]
      void set_DynProperties([MarshalAs(UnmanagedType.BStr)] string bsPath, [MarshalAs(UnmanagedType.Struct)] object p1);
      [DispId(25)]
      int GetSubStateCount();
      [DispId(26)]
      [return: MarshalAs(UnmanagedType.Interface)]
      State CreateSubState();
      /// <summary>
      /// FHidden only hides DeleteSubState from type-library browsers; it stays callable from C#.
      /// </summary>
      [DispId(27), TypeLibFunc(TypeLibFuncFlags.FHidden)]
      void DeleteSubState([MarshalAs(UnmanagedType.Struct)] object vID);
      [DispId(28)]
      [return: MarshalAs(UnmanagedType.Interface)]
      State SubStateItem([MarshalAs(UnmanagedType.Struct)] object vID);
      /// <summary>
      /// bDirection is passed as a plain 32-bit integer with no declared range. The native
      /// implementation sets which values it accepts and what the int result means.
      /// </summary>
      [DispId(29)]
      int MoveSubState([MarshalAs(UnmanagedType.Struct)] object vID, int bDirection);
   }

   [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("D34F9D84-D761-4CCD-B84C-6C52FD9E98BC"), TypeLibType(TypeLibTypeFlags.FDual)]
   public interface ISymbolElements
   {
      [DispId(3)]
      [return: MarshalAs(UnmanagedType.Interface)]
      Element Item([MarshalAs(UnmanagedType.Struct)] object vElementId);
      [DispId(4)]
      bool Add([MarshalAs(UnmanagedType.Interface)] Element pElement);
      /// <summary>
      /// Remove takes the element id as a BSTR, while Item takes a VARIANT, so Remove always needs
      /// a string value.
      /// </summary>
      [DispId(5)]
      bool Remove([MarshalAs(UnmanagedType.BStr)] string nElemId);
   }

   [ComImport, Guid("4102FE69-1A9D-4D3E-9142-EBF7CA19D997"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual)]
   public interface ISymbols
   {
      [DispId(255)]
      bool Export([MarshalAs(UnmanagedType.BStr)] string bsLibName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
      /// <summary>
      /// vName is a VARIANT, while the library and file names are BSTRs, so only the symbol
      /// selector can take a non-string value.
      /// </summary>
      [DispId(265)]
      bool SingleExport([MarshalAs(UnmanagedType.Struct)] object vName, [MarshalAs(UnmanagedType.BStr)] string bsLibName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
      [DispId(256)]
      bool Import([MarshalAs(UnmanagedType.BStr)] string bsLibName, [MarshalAs(UnmanagedType.BStr)] string bsFileName);
   }

   [ComImport, Guid("F1CECE63-E613-4FE8-8AC0-9AC7D1C37A15"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual)]
   public partial interface ISystemModel
   {
      [DispId(264)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
      /// <summary>
      /// A false result and a COMException from a failing HRESULT are separate outcomes, so callers
      /// need to handle both.
      /// </summary>
      [DispId(253)]
      bool CreateDynProperty([MarshalAs(UnmanagedType.BStr)] string bsPath);
   }

   [ComImport, TypeLibType(TypeLibTypeFlags.FDual), Guid("E1785614-A43E-49AE-9EB6-BE0F538AAA14"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public partial interface ISystemModelGroup
   {
      [DispId(264)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_DynPropertiesEnum([MarshalAs(UnmanagedType.BStr)] string bsPath);
      [DispId(253)]
      bool CreateDynProperty([MarshalAs(UnmanagedType.BStr)] string bsPath);
   }
}
