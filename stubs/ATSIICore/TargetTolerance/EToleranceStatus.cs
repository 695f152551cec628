// Replacement for the maker's ATSIICore.TargetTolerance.EToleranceStatus, written from this program's calls.
namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// How a measured value stands against its target. The values rise with severity: callers keep
    /// the highest status seen (OverallOutOfToleranceTracker, GetPrimaryToleranceStatus), so a value
    /// outside the control tolerance ranks above one outside the action tolerance, which ranks above
    /// a value in tolerance. Spellings of one status share its number.
    /// </summary>
    public enum EToleranceStatus
    {
        UnKnown = 0,
        eUnknown = UnKnown,
        eStatusUnknown = UnKnown,

        DONTCARE = 1,
        NoTolerance = 2,
        DataErrorWithPaper = 3,
        DataError = 4,

        OK = 5,
        Good = OK,
        IN = OK,
        ToleranceOK = OK,
        eOK = OK,
        ePass = OK,

        /// <summary>Outside the action tolerance, inside the control tolerance.</summary>
        Action = 6,
        OutSide_Action = Action,
        eActionOutsideTol = Action,
        ToleranceWarning = Action,
        eWarning = Action,

        /// <summary>Outside the control tolerance.</summary>
        Control = 7,
        OUT = Control,
        ToleranceOut = Control,
        ToleranceFail = Control,
        eControlOutsideTol = Control,
        eFail = Control,
    }
}
