/*
 * Declares the late-bound COM contracts for a scheduling object model. Groups hold schedules and
 * time models, and schedules hold times, links and day sets. Times hold values and an event, and
 * values point to links that tie a schedule to a variable or a runtime function. Every interface
 * is IDispatch-only, so each call is routed by its DispId rather than by vtable slot, and those
 * numbers have to match the server's type library. Collections share one pattern: Item fetches a
 * member by a VARIANT key, and Create and Delete methods, where present, add or remove members,
 * with each Delete returning a bool.
 */
namespace zenOn
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 2 is InterfaceIsIDispatch and TypeLibType 0x1000 is FDispatchable. Every
    /// interface below carries the same pair, so members are invoked through IDispatch.Invoke by
    /// DispId.
    /// </summary>
    [ComImport, Guid("5875C099-B1B9-49B9-8328-4B6DD8444229"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface IPfsGroup
    {
        [DispId(20)]
        PfsSchedules Schedules();
        [DispId(21)]
        PfsTimeModells TimeModells();
        [DispId(22)]
        void SetModify();
        [DispId(23)]
        bool Rename([MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        /// <summary>
        /// Paired with SystemModelGroupAtIndex to enumerate by position instead of through a
        /// VARIANT-keyed Item; the valid index range is decided by the server.
        /// </summary>
        [DispId(24)]
        int SystemModelGroupCount();
        [DispId(25)]
        SystemModelGroup SystemModelGroupAtIndex(int nIndex);
    }

    [ComImport, Guid("6DB64ACF-C554-4805-85E8-B5BBA79C72F7"), TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface IPfsGroups
    {
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so a string or an integer passes
        /// through unchanged; which key kinds resolve to a group is up to the server.
        /// </summary>
        [DispId(20)]
        PfsGroup Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        [DispId(21)]
        PfsGroup CreateGroup([MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(22)]
        bool DeleteGroup([MarshalAs(UnmanagedType.Struct)] object vName);
    }

    [ComImport, TypeLibType((short) 0x1000), Guid("5C741331-9598-4793-8EA7-2AC71C15A857"), InterfaceType((short) 2)]
    public interface IPfsHolidays
    {
        [DispId(20)]
        PfsHoliday Item([MarshalAs(UnmanagedType.Struct)] object vPosition);
    }

    [Guid("C21F78E5-C2A6-4FAE-A010-F24F3ED33EBC"), InterfaceType((short) 2), TypeLibType((short) 0x1000), ComImport]
    public interface IPfsModellBreak
    {
        [DispId(20)]
        bool Rename([MarshalAs(UnmanagedType.BStr)] string bstrNewName);
    }

    [InterfaceType((short) 2), Guid("D7554BD6-4CB1-4A97-91DD-31CCA3F2ADAC"), TypeLibType((short) 0x1000), ComImport]
    public interface IPfsModellBreaks
    {
        [DispId(20)]
        PfsModellBreak Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        [DispId(21)]
        PfsModellBreak CreateBreak([MarshalAs(UnmanagedType.BStr)] string lpszName);
        [DispId(22)]
        bool DeleteBreak([MarshalAs(UnmanagedType.Struct)] object vNameOrID);
    }

    [ComImport, TypeLibType((short) 0x1000), InterfaceType((short) 2), Guid("826E5524-7742-4F38-8830-E9A96D1DBA0C")]
    public interface IPfsModellShift
    {
        [DispId(20)]
        PfsModellBreaks Breaks();
        [DispId(21)]
        bool Rename([MarshalAs(UnmanagedType.BStr)] string bstrName);
    }

    [InterfaceType((short) 2), Guid("40B31230-5B62-4165-A1DE-C189E4411654"), ComImport, TypeLibType((short) 0x1000)]
    public interface IPfsModellShifts
    {
        [DispId(20)]
        PfsModellShift Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        [DispId(21)]
        PfsModellShift CreateShift([MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(22)]
        bool DeleteShift([MarshalAs(UnmanagedType.Struct)] object vNameOrID);
    }

    [ComImport, Guid("19237578-9FFC-45F3-B9EA-2EE6D28D0833"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface IPfsSchedule
    {
        [DispId(20)]
        PfsSchedules Schedules();
        [DispId(21)]
        PfsScheduleTimes ScheduleTimes();
        [DispId(22)]
        PfsScheduleLinks ScheduleLinks();
        [DispId(23)]
        PfsScheduleDays ExecutionDays();
        [DispId(24)]
        PfsScheduleDays SkippedDays();
        /// <summary>
        /// DispIds switch to hex notation here: 0x19 is 25, which follows SkippedDays at 24.
        /// DateTime arguments cross as OLE DATE values.
        /// </summary>
        [DispId(0x19)]
        tpPfsDayLink IsOnDay(DateTime vDay);
        [DispId(0x1a)]
        bool AddToDay(DateTime vDay, tpPfsDayLink sType);
        /// <summary>
        /// Because of Optional, callers may leave out bDayOnly. It is still a VARIANT, so an
        /// omitted argument travels as a missing-parameter marker rather than as a default bool.
        /// </summary>
        [DispId(0x1b)]
        bool RemoveFromDay(DateTime vDate, [Optional, MarshalAs(UnmanagedType.Struct)] object bDayOnly);
        [DispId(0x1c)]
        bool IsDefaultDay(tpPfsDefaultDays sDayOfWeek);
        [DispId(0x1d)]
        void SetDefaultDay(tpPfsDefaultDays sDayOfWeek);
        [DispId(0x1f)]
        bool Rename([MarshalAs(UnmanagedType.BStr)] string bstrNewName);
    }

    [TypeLibType((short) 0x1000), InterfaceType((short) 2), Guid("06AB7443-98D9-4A16-9249-443BB0DFF274"), ComImport]
    public interface IPfsScheduleDays
    {
        [DispId(20)]
        PfsScheduleDay Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
    }

    [TypeLibType((short) 0x1000), Guid("0E35FCF5-E830-41B4-915F-FDC4FCEA4C96"), InterfaceType((short) 2), ComImport]
    public interface IPfsScheduleLink
    {
        /// <summary>
        /// Each link exposes both accessors; which one is meaningful depends on whether
        /// CreateVarLink or CreateFktLink produced it.
        /// </summary>
        [DispId(20)]
        RtFunction RtFunction();
        [DispId(0x15)]
        Variable Variable();
    }

    [TypeLibType((short) 0x1000), InterfaceType((short) 2), Guid("51657680-FF1D-4A62-8B0F-659670110261"), ComImport]
    public interface IPfsScheduleLinks
    {
        [DispId(20)]
        PfsScheduleLink Item([MarshalAs(UnmanagedType.Struct)] object vPosition);
        /// <summary>
        /// The link kind is chosen by which creator is called, and each kind has its own Delete
        /// method below, both keyed by a VARIANT.
        /// </summary>
        [DispId(21)]
        PfsScheduleLink CreateVarLink([MarshalAs(UnmanagedType.Interface)] Variable pVariable);
        [DispId(22)]
        PfsScheduleLink CreateFktLink([MarshalAs(UnmanagedType.Interface)] RtFunction pFunction);
        [DispId(0x17)]
        bool DeleteVarLink([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        [DispId(0x18)]
        bool DeleteFktLink([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
    }

    [TypeLibType((short) 0x1000), Guid("860F472B-C7B2-4FF7-BD00-BE145D8DDF17"), ComImport, InterfaceType((short) 2)]
    public interface IPfsScheduleTime
    {
        [DispId(20)]
        PfsScheduleValues ScheduleValues();
        [DispId(21)]
        PfsEvent Event();
    }

    [InterfaceType((short) 2), TypeLibType((short) 0x1000), Guid("54F9D8FD-D7BB-4276-BC14-FE0299E84BA6"), ComImport]
    public interface IPfsScheduleTimes
    {
        [DispId(20)]
        PfsScheduleTime Item([MarshalAs(UnmanagedType.Struct)] object vPosition);
        [DispId(21)]
        PfsScheduleTime CreateTime(tpPfsTimeTypes tpTimeType);
        /// <summary>
        /// Deletion here takes a plain int index, unlike Item, which accepts a VARIANT.
        /// </summary>
        [DispId(22)]
        bool DeleteTime(int lIndex);
    }

    [Guid("0418AED8-934E-4B4D-8554-87DED346D6DC"), InterfaceType((short) 2), TypeLibType((short) 0x1000), ComImport]
    public interface IPfsScheduleValue
    {
        /// <summary>
        /// TypeLibFunc 0x40 is FHidden, so this accessor is hidden from type browsers.
        /// GetScheduleLink at 22 and SetScheduleLink at 21 form the visible get and set pair.
        /// </summary>
        [DispId(20), TypeLibFunc((short) 0x40)]
        PfsScheduleLink ScheduleLink();
        [DispId(0x16)]
        PfsScheduleLink GetScheduleLink();
        /// <summary>
        /// The link is passed as a COM interface pointer, so a PfsScheduleLink from CreateVarLink,
        /// CreateFktLink or Item can be attached.
        /// </summary>
        [DispId(0x15)]
        bool SetScheduleLink([MarshalAs(UnmanagedType.Interface)] PfsScheduleLink pLink);
    }

    [ComImport, InterfaceType((short) 2), Guid("4CFCF51E-D77E-4C16-91CE-06231E0D15CD"), TypeLibType((short) 0x1000)]
    public interface IPfsScheduleValues
    {
        [DispId(20)]
        PfsScheduleValue Item([MarshalAs(UnmanagedType.Struct)] object vPosition);
        [DispId(21)]
        PfsScheduleValue CreateValue(tpPfsLinkTypes tpLinkType);
        [DispId(22)]
        bool DeleteValue(int lIndex);
    }

    [ComImport, InterfaceType((short) 2), Guid("87ACAFD2-A3DD-468A-B6DE-5DF216D201CF"), TypeLibType((short) 0x1000)]
    public interface IPfsSchedules
    {
        [DispId(20)]
        PfsSchedule Item([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        [DispId(21)]
        PfsSchedule CreateSchedule([MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(22)]
        bool DeleteSchedule([MarshalAs(UnmanagedType.Struct)] object vNameOrPos);
        /// <summary>
        /// bCopyChildSchedules is declared as an int rather than a bool, so callers pass a number
        /// and it crosses as a 32-bit integer, not a VARIANT_BOOL.
        /// </summary>
        [DispId(0x17)]
        PfsSchedule DuplicateSchedule([MarshalAs(UnmanagedType.BStr)] string bstrFullSourceName, int bCopyChildSchedules);
    }

    [InterfaceType((short) 2), ComImport, Guid("0B7DC7D6-CDCD-40A6-ABDB-5B096D378F9A"), TypeLibType((short) 0x1000)]
    public interface IPfsSwitchingPointFilter
    {
        /// <summary>
        /// Also marked FHidden. The result is returned as a raw VARIANT, so callers have to check
        /// the runtime type of the returned object before using it.
        /// </summary>
        [DispId(8), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SwitchingPointPreview();
    }
}
