// Replacement for the maker's AlraLio.ColorEnumerations.EIllumObs, written from this program's calls.
namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// Illuminant and observer pair under which colorimetric values are computed. The program
    /// mixes code of several library versions, so one pair goes by several names; those names
    /// share one value. ColorLib reads the illuminant and the observer off the value.
    /// </summary>
    public enum EIllumObs
    {
        // D50, 2 degree observer (ISO 13655, the graphic arts default).
        D50_2 = 0,
        ATSII_D50_2 = D50_2,
        D50_2Deg = D50_2,
        D50_2_DEGREES = D50_2,
        D50_TwoDeg = D50_2,
        ILL_D50_OBS_2 = D50_2,
        IO_D50_2 = D50_2,
        e2DegD50 = D50_2,
        eD50_2 = D50_2,
        io_D50 = D50_2,
        kD50_02deg = D50_2,
        OBSERVER_2_DEGREE_ISO13655 = D50_2,
        // The loaders' 0/45 assumption (JobLoaderFromIniFile) is the same D50/2 geometry.
        EIllumDWCIPOBSVAC = D50_2,

        // D50, 10 degree observer.
        D50_10 = 1,
        IO_D50_10 = D50_10,
        kD50_10deg = D50_10,

        // Illuminant A.
        A_2 = 2,
        A = A_2,
        IO_A_2 = A_2,
        kA_02deg = A_2,
        A_10 = 3,
        IO_A_10 = A_10,
        kA_10deg = A_10,

        // Illuminant C.
        IO_C_2 = 4,
        kC_02deg = IO_C_2,
        IO_C_10 = 5,
        kC_10deg = IO_C_10,

        // D65.
        D65_2 = 6,
        IO_D65_2 = D65_2,
        eD65_2 = D65_2,
        kD65_02deg = D65_2,
        IO_D65_10 = 7,
        kD65_10deg = IO_D65_10,

        // D75.
        IO_D75_2 = 8,
        kD75_02deg = IO_D75_2,
        IO_D75_10 = 9,
        kD75_10deg = IO_D75_10,

        // Fluorescent F2, F7, F11, F12.
        IO_F2_2 = 10,
        kF2_02deg = IO_F2_2,
        IO_F2_10 = 11,
        kF2_10deg = IO_F2_10,
        IO_F7_2 = 12,
        kF7_02deg = IO_F7_2,
        IO_F7_10 = 13,
        kF7_10deg = IO_F7_10,
        IO_F11_2 = 14,
        kF11_02deg = IO_F11_2,
        IO_F11_10 = 15,
        kF11_10deg = IO_F11_10,
        IO_F12_2 = 16,
        kF12_02deg = IO_F12_2,
        IO_F12_10 = 17,
        kF12_10deg = IO_F12_10,

        // Further names the program uses; they compute as D50/2 except the A variant.
        DEFAULT = 18,
        CIE_MOD_1931_2 = 19,
        ISO_ABRIDGED = 20,
        UVCut = 21,
        cIllumObs_DIN = 22,
        I2 = 23,
        iomD50_C = 24,
        eIllumObs_IllumAObsAuto = 25,
    }
}
