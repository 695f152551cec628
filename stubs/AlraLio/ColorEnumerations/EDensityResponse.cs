// Replacement for the maker's AlraLio.ColorEnumerations.EDensityResponse, written from this program's calls.
namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// Which filter response a density is read through. The program names a response by the ink
    /// (Cyan) or by the filter colour (Red) and under older prefixes; those names share one value.
    /// </summary>
    public enum EDensityResponse
    {
        // Visual (black ink; the grey/physical filter).
        Visual = 0,
        Black = Visual,
        Dr_Black = Visual,
        EDENSITYRESPONSE_BLACK = Visual,
        Grey = Visual,
        Physical = Visual,
        Status_M = Visual,

        // Cyan ink, read through the red filter.
        Cyan = 1,
        Red = Cyan,
        Dr_Cyan = Cyan,
        EDENSITYRESPONSE_CYAN = Cyan,

        // Magenta ink, read through the green filter.
        Magenta = 2,
        Green = Magenta,
        Dr_Magenta = Magenta,
        EDENSITYRESPONSE_MAGENTA = Magenta,

        // Yellow ink, read through the blue filter.
        Yellow = 3,
        Blue = Yellow,
        Dr_Yellow = Yellow,
        EDENSITYRESPONSE_YELLOW = Yellow,
        EYELLOW = Yellow,

        // Density at one wavelength (the spectral minimum of the ink).
        InWode = 4,

        // The dominant response under a named status.
        DENSITYRESPONSE_STATUSA = 5,
        Density_Status_A = DENSITYRESPONSE_STATUSA,
        Density_Status_E = 6,
        Density_Status_M = 7,
        Status_T = 8,
    }
}
