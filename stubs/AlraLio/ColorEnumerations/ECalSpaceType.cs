// Replacement for the maker's AlraLio.ColorEnumerations.ECalSpaceType, written from this program's calls.
namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// Calibration space of a measurement or a job (the instrument calibration standard the values
    /// refer to). Names of one space share one value.
    /// </summary>
    public enum ECalSpaceType
    {
        NoType = 0,
        DEFAULT = NoType,

        XRGA = 1,
        eXRGA = XRGA,

        // The older X-Rite D50 calibration ("xrdi" in CGATS files).
        eXRD50 = 2,
        Centurfax = eXRD50,

        // The older Gretag calibration ("gmdi" in CGATS files).
        eGTO = 3,
        IGC = eGTO,

        Reference = 4,

        Lab = 5,
        CIELAB = Lab,
        CIELab = Lab,
        eLab = Lab,
        LabA = 6,

        eSpectral = 7,
        tFullSpectralLab2DegD50 = 8,

        AbsColorimetric = 9,
        Cmyk = 10,
        Dataspace2 = 11,
        calSpace_TruShade = 12,
        eCalSpace_HSB = 13,
        eFileLoaded = 14,
    }
}
