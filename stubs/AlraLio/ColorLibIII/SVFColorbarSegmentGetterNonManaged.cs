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

        /// <summary>The scan's patches as collected, one segment per colour bar; a patch the press manages is a dud.</summary>
        public global::ColorBar.MeasuredColorBarSegment[] GetColorbarSegments(ATSIICore.Sheets.Sheet sheet)
        {
            return m_patchMeasuredCollector.GetSegmentsWithManagedAsDuds();
        }
    }
}
