// Replacement for the maker's ATSIICore.Sheets.ESheetState, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>
    /// The state of a measured sheet, and the sheet-state mode of a job (make-ready or production).
    /// The spellings of the library versions the program mixes share a value per state.
    /// </summary>
    public enum ESheetState
    {
        eUNDEFINED = 0,
        UNKNOWN = 0,
        MakeReady = 1,
        MAKE_READY = 1,
        MAKEREADY = 1,
        MakeRead = 1,
        MakeReadyMode = 1,
        MakeReadySheet = 1,
        CS_MakeReady = 1,
        ESHEETSTATE_MAKE_READY = 1,
        eMAKEREADY = 1,
        eMakeReady = 1,
        eSS_MakeReady = 1,
        OkSheet = 2,
        OKSheet = 2,
        OKSHEET = 2,
        OK_SHEET = 2,
        ESHEETSTATE_OK = 2,
        eOKSHEET = 2,
        eOKSheet = 2,
        eSS_OK = 2,
        Production = 3,
        PRODUCTION = 3,
        ProductionSheet = 3,
        ESHEETSTATE_PRODUCTION = 3,
        ePRODUCTION = 3,
        eProduction = 3,
        eSS_Production = 3,
        eNeitherOKNorReprint = 4,
        eReprint = 5,
        TroubleShoot = 6,
        Incomplete = 7,
        Complete = 8,
        Closed = 9,
        NearStopReady = 10,
        Packaging = 11,
        PROOFING = 12,
        PRESS_IN_USE = 13,
        MOUNT_TO_PRESS = 14,
        eSheetState_WideToleranceNormal = 15,
    }
}
