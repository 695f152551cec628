// P2: a replacement for the maker's type, written from this program's calls (skeleton; P2 fills it in).
namespace AlraLio.ColorEnumerations
{
    public enum EDensityResponse
    {
        Black,
        Blue,
        Cyan,
        DENSITYRESPONSE_STATUSA,
        Density_Status_A,
        Density_Status_E,
        Density_Status_M,
        Dr_Black,
        Dr_Cyan,
        Dr_Magenta,
        Dr_Yellow,
        EDENSITYRESPONSE_BLACK,
        EDENSITYRESPONSE_CYAN,
        EDENSITYRESPONSE_MAGENTA,
        EDENSITYRESPONSE_YELLOW,
        EYELLOW,
        Green,
        Grey,
        InWode,
        Magenta,
        Physical,
        Red,
        Status_M,
        Status_T,
        Visual,
        Yellow,
    }
}
