// P2: a replacement for the maker's type, written from this program's calls (skeleton; P2 fills it in).
namespace AlraLio.ColorEnumerations
{
    public enum ECalSpaceType
    {
        AbsColorimetric,
        CIELAB,
        CIELab,
        Centurfax,
        Cmyk,
        DEFAULT,
        Dataspace2,
        IGC,
        Lab,
        LabA,
        NoType,
        Reference,
        XRGA,
        calSpace_TruShade,
        eCalSpace_HSB,
        eFileLoaded,
        eGTO,
        eLab,
        eSpectral,
        eXRD50,
        eXRGA,
        tFullSpectralLab2DegD50,
    }
}
