// Replacement for the maker's ColorBar.PatchMeasuredFactory, written from this program's calls.
namespace ColorBar
{
    /// <summary>
    /// Makes measured patches, so callers can be tested with a stand-in factory.
    /// </summary>
    public class PatchMeasuredFactory
    {
        /// <summary>
        /// A measurement of expectedPatch placed in the given ink key zone.
        /// </summary>
        public virtual PatchMeasured Create(Patch expectedPatch, ATSIICore.ColorData colorData, double dMeasuredLeftmostStartPos,
                                            double dMeasuredWidth, bool bIsDud, int iZoneNumber)
        {
            var patchMeasured = new PatchMeasured(expectedPatch, colorData, dMeasuredLeftmostStartPos, dMeasuredWidth, bIsDud);
            patchMeasured.UpdateZone(iZoneNumber);
            return patchMeasured;
        }
    }
}
