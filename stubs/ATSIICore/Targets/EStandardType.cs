// P4: a replacement for the maker's type, written from this program's calls (skeleton; P4 fills it in).
namespace ATSIICore.Targets
{
    public enum EStandardType
    {
        ANSI_Standard,
        ColorBar,
        ColorMetric,
        Default,
        EG7_STANDARD,
        G2_3,
        G7,
        GravurePDF,
        GravureUS,
        NoMatch,
        None,
        OTHER,
        OkSheet,
        Other,
        ST_TYPE_BASIC,
        ST_TYPE_G7_4COLOR,
        Standard_M0,
        TECH,
        Type1,
        UNKNOWN,
        Unconverted,
        WideTol,
        eGRACoL2006_Coated1v2,
        kG7,
        kISOCoated,
    }
}
