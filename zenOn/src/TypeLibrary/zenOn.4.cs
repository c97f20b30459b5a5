/*
 * Declares int-backed enumerations whose members carry fixed numeric values, so a value keeps its
 * meaning when stored or exchanged as a plain number. The types share no state and call nothing;
 * each stands alone. Several use similar prefixes but separate numbering schemes, so casting a
 * number from one enum into another only works through an explicit mapping.
 */
namespace zenOn
{
    /// <summary>
    /// tpGMTNone is 0, so an unset field of this type, which defaults to 0, reads as tpGMTNone.
    /// </summary>
    public enum tpGlobalMultiTouchMode
    {
        tpGMTNone = 0,
        tpGMTWindows7 = 1,
        tpGMTWindows8 = 2,
    }

    /// <summary>
    /// Only 0 has a name; any other int still casts here without error but matches no member.
    /// </summary>
    public enum tpHardcopyOutput
    {
        tpBMP = 0,
    }

    /// <summary>
    /// Values run without gaps from 0x00 to 0x19, then skip 0x1a through 0x1f and continue at 0x20.
    /// The First/Last pairs from 0x40 up mark the ends of ranges rather than single kinds. For
    /// example, 0x45 lies between tpCsFirst and tpCsLast although no member has that value.
    /// </summary>
    public enum tpKanaltypes
    {
        tpControlStatus = 0x00000000,
        tpAdChan = 0x00000001,
        tpDaChan = 0x00000002,
        tpDigital = 0x00000003,
        tpFilter = 0x00000004,
        tpStrings = 0x00000005,
        tpConfigDef = 0x00000006,
        tpVirtuell = 0x00000007,
        tpSPSMerker = 0x00000008,
        tpSonderMerker = 0x00000009,
        tpSPSEingang = 0x0000000a,
        tpSPSAusgang = 0x0000000b,
        tpTimerEvent = 0x0000000c,
        tpTriggerEvent = 0x0000000d,
        tpInitFile = 0x0000000e,
        tpDatenbaustein = 0x0000000f,
        tpTerminal = 0x00000010,
        tpVirtuellOnlBerechnen = 0x00000011,
        tpDataTakerChan = 0x00000012,
        tpProgram = 0x00000013,
        tpSPSDatenRegister = 0x00000014,
        tpSPSFileRegister = 0x00000015,
        tpSPSTimer = 0x00000016,
        tpSPSZaehler = 0x00000017,
        tpHWStatus = 0x00000018,
        tpDataBlock = 0x00000019,
        tpEzObjekt = 0x00000020,
        tpSystemVariable = 0x00000021,
        tpExBaustein = 0x00000022,
        tpDriverVariable = 0x00000023,
        tpSonderMerker1 = 0x00000024,
        tpCsFirst = 0x00000040,
        tpCsLast = 0x0000004f,
        tpCsDialog = 0x00000050,
        tpCsDaialogLast = 0x0000005f,
        tpCsDbFirst = 0x00000060,
        tpCsDbLast = 0x0000007f,
    }

    /// <summary>
    /// tpAllowed is 0, so the default value of this type means allowed.
    /// </summary>
    public enum tpLockResult
    {
        tpAllowed = 0,
        tpLocked = 1,
        tpBusy = 2,
    }

    /// <summary>
    /// Values 0 to 11 have no gaps and then jump to 255, leaving 12 to 254 unnamed. A test of
    /// result != tpLoginOk therefore covers every failure, including tpDefaultError.
    /// </summary>
    public enum tpLoginResult
    {
        tpLoginOk = 0,
        tpWrongUser = 1,
        tpWrongPassword = 2,
        tpWrongUserSystemLocked = 3,
        tpSystemLocked = 4,
        tpUserLocked = 5,
        tpWrongPasswordUserLocked = 6,
        tpPasswordExpired = 7,
        tpUserDeactivated = 8,
        tpSamePassword = 9,
        tpInvalidConfirmation = 10,
        tpPasswordTooShort = 11,
        tpDefaultError = 255,
    }

    /// <summary>
    /// The lowest member is 2, so default(tpLoginType), which is 0, matches no member.
    /// </summary>
    public enum tpLoginType
    {
        tpLoginExternal = 2,
        tpLoginExternalNoLock = 3,
        tpLoginExternalNoLockNoCel = 4,
    }

    /// <summary>
    /// Values 0 to 15 are written in decimal, then 0x11 (17) and 0x12 (18) in hex. 16 has no
    /// member.
    /// </summary>
    public enum tpModulePaths
    {
        tpPathGraphic = 0,
        tpPathExport = 1,
        tpPathBMP = 2,
        tpPathAlloc = 3,
        tpPathList = 4,
        tpPathMedia = 5,
        tpPathReport = 6,
        tpPathBackup = 7,
        tpPathExpArchives = 8,
        tpPathLanguage = 9,
        tpPathHelp = 10,
        tpPathPictures = 11,
        tpPathPCE = 12,
        tpPathSystem = 13,
        tpPathVideos = 14,
        tpPathDrivers = 15,
        tpPathAdditional = 0x00000011,
        tpPathRDLC = 0x00000012,
    }

    public enum tpMsgCtrlCelDetail
    {
        tpCelDetailAll = 0x00000000,
        tpCelDetailPositiv = 0x00000001,
        tpCelDetailNegative = 0x00000002,
        tpCelDetailNone = 0x00000003,
    }

    public enum tpNetSendType
    {
        tpToServer = 0x00000000,
        tpToStandby = 0x00000001,
        tpToAllClients = 0x00000002,
        tpToSpecificClient = 0x00000003,
    }

    public enum tpPfsData
    {
        tpPfsInvalidData = 0x00000000,
        tpPfsStoredData = 0x00000001,
        tpPfsEditData = 0x00000002,
    }

    /// <summary>
    /// The Pfs enums use distinct value bands: link types 0x20–0x23, day links 0x30–0x34 and time
    /// types 0x95–0x96. Event types 1–0x14 and default days 1–8 overlap each other. A bare number
    /// from the overlapping bands cannot tell its enum apart.
    /// </summary>
    public enum tpPfsDayLink
    {
        tpPfsExecute = 0x00000030,
        tpPfsSkip = 0x00000031,
        tpPfsDefaultDay = 0x00000032,
        tpPfsDefaultHDay = 0x00000033,
        tpPfsUnused = 0x00000034,
    }

    /// <summary>
    /// Numbering starts with Sunday at 1 and runs Monday 2 through Saturday 7, with Holiday at 8.
    /// This differs from tpScheduleDayType, where Monday is 0 and Sunday is 6. A direct cast
    /// therefore turns Monday (2) into tpScheduleWednesday and Sunday (1) into tpScheduleTuesday.
    /// </summary>
    public enum tpPfsDefaultDays
    {
        tpPfsMonday = 0x00000002,
        tpPfsTuesday = 0x00000003,
        tpPfsWednesday = 0x00000004,
        tpPfsThursday = 0x00000005,
        tpPfsFriday = 0x00000006,
        tpPfsSaturday = 0x00000007,
        /// <summary>
        /// Listed last but valued 1, the lowest member.
        /// </summary>
        tpPfsSunday = 0x00000001,
        tpPfsHoliday = 0x00000008,
    }

    public enum tpPfsEventTypes
    {
        tpPfsCycleStart = 0x00000001,
        tpPfsCycleStartWithProduction = 0x00000002,
        tpPfsCycleStartWithoutProduction = 0x00000003,
        tpPfsProductionStart = 0x00000004,
        tpPfsProductionEnd = 0x00000005,
        tpPfsShiftStart = 0x00000006,
        tpPfsShiftEnd = 0x00000007,
        tpPfsBreakStart = 0x00000008,
        tpPfsBreakEnd = 0x00000009,
        tpPfsUserEvent = 0x0000000a,
        tpPfsShiftStartFirstDay = 0x0000000b,
        tpPfsShiftEndLastDay = 0x0000000c,
        tpPfsShiftFreeStart = 0x0000000d,
        tpPfsShiftFreeEnd = 0x0000000e,
        tpPfsShiftFreeWithoutProductionEnd = 0x0000000f,
        tpPfsShiftFreeWithoutProductionStart = 0x00000010,
        tpPfsShiftFirstDayWithoutProductionStart = 0x00000011,
        tpPfsShiftLastDayWithoutProductionEnd = 0x00000012,
        tpPfsShiftWithoutProductionStart = 0x00000013,
        tpPfsShiftWithoutProductionEnd = 0x00000014,
    }

    public enum tpPfsLinkTypes
    {
        tpPfsVariable = 0x00000020,
        tpPfsFunction = 0x00000021,
        tpPfsVariableWithMacro = 0x00000022,
        tpPfsFunctionWithMacro = 0x00000023,
    }

    public enum tpPfsTimeTypes
    {
        tpPfsAbsoluteTime = 0x00000095,
        tpPfsRelativeTime = 0x00000096,
    }

    public enum tpProjectNetTypes
    {
        tpMainstation = 0x00000000,
        tpServer = 0x00000001,
        tpStandBy = 0x00000002,
        tpClient = 0x00000003,
    }

    public enum tpRGMRecipeImport
    {
        tpOverwriteRecipe = 0x00000000,
        tpCreateNewRecipe = 0x00000001,
        tpValuesDiffer = 0x00000002,
    }

    public enum tpRTCustomAction
    {
        tpCopy = 0,
        tpCopyRegister = 1,
        tpCopyExecute = 2,
    }

    public enum tpRecipeRenameResult
    {
        tpRecipeRenameSuccess = 0x00000000,
        tpRecipeRenameOtherError = 0x00000001,
        tpRecipeRenameInvalidName = 0x00000002,
        tpRecipeRenameDuplicateName = 0x00000003,
        tpRecipeRenameRecipeWrongState = 0x00000004,
        tpRecipeRenameNotVersionOne = 0x00000005,
    }

    public enum tpRema
    {
        tpBinaer = 0x00000001,
        tpAnalog = 0x00000002,
        tpMultiBinaer = 0x00000003,
        tpMultiAnalog = 0x00000004,
        tpString = 0x00000005,
    }

    public enum tpRemoteTransportType
    {
        tpSerial = 0,
        tpTCP = 1,
    }

    public enum tpRunStates
    {
        tpRS_proc = 0x00000000,
        tpRS_2proc = 0x00000001,
        tpRS_2sim = 0x00000002,
        tpRS_simul = 0x00000003,
        tpRS_sim2sim = 0x00000004,
    }

    public enum tpSapActivity
    {
        tpSapActivity_inactive = 0,
        tpSapActivity_inqueue = 1,
        tpSapActivity_active = 2,
    }

    /// <summary>
    /// tpSapError_No_Connection is −1, below tpSapError_Ok. A check such as error &gt;
    /// tpSapError_Ok misses it, while error != tpSapError_Ok does not.
    /// </summary>
    public enum tpSapError
    {
        tpSapError_No_Connection = -1,
        tpSapError_Ok = 0,
        tpSapError_Failure = 1,
        tpSapError_Exception = 2,
        tpSapError_Sys_Exception = 3,
        tpSapError_Call = 4,
        tpSapError_Internal_Com = 5,
        tpSapError_Closed = 6,
        tpSapError_Retry = 7,
        tpSapError_No_Tid = 8,
        tpSapError_Executed = 9,
        tpSapError_Synchronize = 10,
        tpSapError_Memory_Insufficient = 11,
        tpSapError_Version_Mismatch = 12,
        tpSapError_Not_found = 13,
        tpSapError_Call_Not_Supported = 14,
        tpSapError_Not_Owner = 15,
        tpSapError_Not_Initialized = 16,
        tpSapError_System_Called = 17,
        tpSapError_Invalid_Handle = 18,
        tpSapError_Invalid_Parameter = 19,
        tpSapError_Canceled = 20,
        tpSapError_Conversion = 21,
        tpSapError_Invalid_Protocol = 22,
        tpSapError_Timeout = 23,
    }

    /// <summary>
    /// Monday is 0 here and special days are 7. These values do not match tpPfsDefaultDays, so
    /// convert between the two by name, not by number.
    /// </summary>
    public enum tpScheduleDayType
    {
        tpScheduleMonday = 0,
        tpScheduleTuesday = 1,
        tpScheduleWednesday = 2,
        tpScheduleThursday = 3,
        tpScheduleFriday = 4,
        tpScheduleSaturday = 5,
        tpScheduleSunday = 6,
        tpScheduleSpecialDay = 7,
    }

    public enum tpScreenRawEventRouting
    {
        tpScreenRawEventRoutingDeactivated = 0,
        tpScreenRawEventRoutingAllEvents = 1,
        tpScreenRawEventRoutingSelectedEvents = 2,
    }

    /// <summary>
    /// Each member is a single bit, so values combine with | and are tested with &amp;. For
    /// example, tpBitAlarm | tpBitBlink is 0x09, and (v &amp; tpBitBlink) != 0 detects the blink
    /// bit. The type has no [Flags] attribute, so ToString on a combination prints the number
    /// instead of the member names. Bits 0x02 and 0x40 have no member.
    /// </summary>
    public enum tpStateBit
    {
        tpBitAlarm = 0x00000001,
        tpBitPrint = 0x00000004,
        tpBitBlink = 0x00000008,
        tpBitFkt = 0x00000010,
        tpBitFktQuery = 0x00000020,
        tpBitNoQuit = 0x00000080,
        tpBitDelete = 0x00000100,
        tpBitBtb = 0x00000200,
        tpBitBtbRt = 0x00000400,
        tpBitTransparent = 0x00000800,
        tpBitFktServer = 0x00001000,
        tpBitFktClient = 0x00002000,
        tpBitQuitAlarm = 0x00004000,
        tpBitOutAlarm = 0x00008000,
    }

    public enum tpTaskStatus
    {
        tpStopTask = 0x00000000,
        tpInitTask = 0x00000001,
        tpRunTask = 0x00000002,
    }

    public enum tpTaskTyp
    {
        tpCycleTask = 0x00000000,
        tpCallTask = 0x00000001,
    }

    public enum tpVariableEventModes
    {
        tpEvmSingle = 0,
        tpEvmSharedMemory = 1,
        tpEvmBulk = 2,
    }

    public enum tpZenMenus
    {
        /// <summary>
        /// Declaration order differs from value order: tpRtFunction (1) follows tpVariable (2).
        /// Enum.GetValues returns the members sorted by value. The values 0, 4 and 5 are unnamed.
        /// </summary>
        tpVariable = 0x00000002,
        tpRtFunction = 0x00000001,
        tpVbaMacro = 0x00000003,
        tpZenHelp = 0x00000006,
    }

    public enum tpZenPathType
    {
        /// <summary>
        /// tpzenOnIniPath is 0 and is therefore what an unset field of this type holds.
        /// </summary>
        tpzenOnIniPath = 0x00000000,
        tpzenOnExePath = 0x00000001,
        tpzenOnUserPath = 0x00000002,
        tpzenOnAppDataPath = 0x00000003,
    }
}
