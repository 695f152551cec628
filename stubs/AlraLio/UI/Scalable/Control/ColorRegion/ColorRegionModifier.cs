// Replacement for the maker's AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionModifier, written
// from this program's calls: what shifting the measured bar to the expected one works on (the
// measured regions, the index of the patch the scan locked on, the region that fills the gap a
// shift leaves).
namespace AlraLio.UI.Scalable.Control.ColorRegion
{
    public class ColorRegionModifier
    {
        private readonly ColorRegionWeightedObjectArrayList m_measuredRegions;
        private readonly int m_iLockPatchIndex;
        private readonly ColorRegionWeightedObject m_emptySpace;

        public ColorRegionModifier(ColorRegionWeightedObjectArrayList measuredRegions, int iLockPatchIndex,
            ColorRegionWeightedObject emptySpace)
        {
            m_measuredRegions = measuredRegions;
            m_iLockPatchIndex = iLockPatchIndex;
            m_emptySpace = emptySpace;
        }

        /// <summary>
        /// The measured regions moved iShift places on along the bar (back when negative), as many
        /// as before; the places they leave hold the empty-space region. (Added by P7 for shift to
        /// expected.)
        /// </summary>
        public ColorRegionWeightedObjectArrayList Shift(int iShift)
        {
            var source = m_measuredRegions.GetArrayList();
            var shifted = new ColorRegionWeightedObjectArrayList();
            for (int i = 0; i < source.Count; i++)
            {
                int from = i - iShift;
                shifted.GetArrayList().Add(from >= 0 && from < source.Count ? source[from] : m_emptySpace);
            }
            return shifted;
        }
    }
}
