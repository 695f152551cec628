// P4: a replacement for the maker's type, written from this program's calls (skeleton; P4 fills it in).
namespace ATSIICore.TargetTolerance
{
    public enum EToleranceStatus
    {
        Action,
        Control,
        DONTCARE,
        DataError,
        DataErrorWithPaper,
        Good,
        IN,
        NoTolerance,
        OK,
        OUT,
        OutSide_Action,
        ToleranceFail,
        ToleranceOK,
        ToleranceOut,
        ToleranceWarning,
        UnKnown,
        eActionOutsideTol,
        eControlOutsideTol,
        eFail,
        eOK,
        ePass,
        eStatusUnknown,
        eUnknown,
        eWarning,
    }
}
