// Replacement for the maker's AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionModifier, written
// from this program's calls.

namespace AlraLio.UI.Scalable.Control.ColorRegion
{
    /// <summary>
    /// Moves the regions of a measured colour bar along it, so the patch the scan locked on lines
    /// up with another position; the places the move leaves free hold the empty-space region.
    /// </summary>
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

        /// <summary>Index of the patch the scan locked on, in the measured regions.</summary>
        public int LockPatchIndex
        {
            get { return m_iLockPatchIndex; }
        }

        /// <summary>
        /// The measured regions moved so the lock patch sits at the index: a new list as long as the
        /// measured one, regions moved past either end dropped, the free places empty space.
        /// </summary>
        public ColorRegionWeightedObjectArrayList MoveLockPatchTo(int iIndex)
        {
            int offset = iIndex - m_iLockPatchIndex;
            int count = m_measuredRegions.GetArrayList().Count;
            ColorRegionWeightedObjectArrayList moved = new ColorRegionWeightedObjectArrayList();
            for (int i = 0; i < count; i++)
            {
                int source = i - offset;
                moved.Add(source >= 0 && source < count
                    ? (ColorRegionWeightedObject)m_measuredRegions.GetArrayList()[source]
                    : m_emptySpace);
            }
            return moved;
        }
    }
}
