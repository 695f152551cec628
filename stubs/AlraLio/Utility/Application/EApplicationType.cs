// Replacement for the maker's AlraLio.Utility.Application.EApplicationType, written from this program's calls.
namespace AlraLio.Utility.Application
{
    /// <summary>
    /// Which of the maker's applications runs. The program's three press tools go by several
    /// names across its code; the names of one tool share one value: the scanning instrument
    /// tool (IntelliTrax), the Capricorn tool and the ZoneControl tool (with AutoScan). Each switch of the program lists names of distinct values.
    /// </summary>
    public enum EApplicationType
    {
        Undefined = 0,
        Undefined_application = Undefined,
        NotSet = Undefined,

        // The scanning instrument tool.
        IntelliTrax = 1,
        eAT_BelreroIntelliTrax = IntelliTrax,
        ATSII = IntelliTrax,
        ITX = IntelliTrax,
        eITX = IntelliTrax,
        FlexiPress = IntelliTrax,
        eDISPLAY = IntelliTrax,
        PRESS = IntelliTrax,

        // The Capricorn tool.
        Capricorn = 2,
        eAT_Capricorn = Capricorn,
        eCapric = Capricorn,
        CTX = Capricorn,
        ePRESSFEED = Capricorn,
        // The main form's edition switch lists ePressTool (no logo) beside eITX and
        // eZonePositionControl: the Capricorn tool, which has no logo of its own there.
        ePressTool = Capricorn,

        // The ZoneControl tool (the old main form shows the ZoneControl logo for
        // CapricornPressTool).
        ZoneControl = 3,
        eAT_ZoneControl = ZoneControl,
        eZoneControl = ZoneControl,
        eZonePositionControl = ZoneControl,
        eSLURRY = ZoneControl,
        CapricornPressTool = ZoneControl,
        PRINT2 = ZoneControl,

        // The maker's other applications.
        PDCSII = 5,
        PDC_SE = 6,
        ATS300 = 7,
        CHOICE = 8,
        Chart = 9,
        ColorView = 10,
        DbCenter = 11,
        LABColorMatch = 12,
        Pro = 13,
        Prod = 14,
        eApplication_ColorMate = 15,
        eRX = 16,
        eCONTINUOUS_MONITORING = 17,
    }
}
