// Replacement for the maker's AlraLio.UI.EInkWellAmount, written from this program's calls.
namespace AlraLio.UI
{
    /// <summary>
    /// How many ink wells an ink well row shows. The controller sets SMALL/MED/LARGE and the panels
    /// compare against the EIWA_ names, so each pair is one value.
    /// </summary>
    public enum EInkWellAmount
    {
        EIWA_8_InkWells = 8,
        EIWA_12_InkWells = 12,
        EIWA_16_InkWells = 16,
        SMALL = EIWA_8_InkWells,
        MED = EIWA_12_InkWells,
        LARGE = EIWA_16_InkWells,
    }
}
