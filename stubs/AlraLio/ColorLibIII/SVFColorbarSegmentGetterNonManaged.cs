// Replacement for the maker's AlraLio.ColorLibIII.SVFColorbarSegmentGetterNonManaged, written from this program's calls.
using AlraLio.ColorMath;
using ATSIICore.OutputGenerator;

namespace AlraLio.ColorLibIII
{
    /// <summary>The colour bar segments of the SVF output taken from the measured patches as
    /// collected, so zones the press manages show as duds.</summary>
    public class SVFColorbarSegmentGetterNonManaged : ISVFColorbarSegmentGetter
    {
        private readonly PatchMeasuredCollector m_patchMeasuredCollector;

        public SVFColorbarSegmentGetterNonManaged(PatchMeasuredCollector patchMeasuredCollector)
        {
            m_patchMeasuredCollector = patchMeasuredCollector;
        }
    }
}
