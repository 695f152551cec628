// Replacement for the maker's ATSIICore.Targets.EStandardType, written from this program's calls.
namespace ATSIICore.Targets
{
    /// <summary>
    /// The standard a sheet side is printed to; it decides which attributes are scored and which
    /// targets may be edited. Spellings of one standard share its number: the G7 spellings, the
    /// basic ("other") standard, and no standard at all.
    /// </summary>
    public enum EStandardType
    {
        None = 0,
        UNKNOWN = None,
        Unconverted = None,

        Other = 1,
        OTHER = Other,
        ST_TYPE_BASIC = Other,

        G7 = 2,
        kG7 = G7,
        EG7_STANDARD = G7,
        ST_TYPE_G7_4COLOR = G7,

        ColorBar = 3,
        ColorMetric = 4,
        Default = 5,
        NoMatch = 6,
        OkSheet = 7,
        WideTol = 8,
        TECH = 9,
        Type1 = 10,
        Standard_M0 = 11,
        ANSI_Standard = 12,
        G2_3 = 13,
        GravurePDF = 14,
        GravureUS = 15,
        eGRACoL2006_Coated1v2 = 16,
        kISOCoated = 17,
    }
}
