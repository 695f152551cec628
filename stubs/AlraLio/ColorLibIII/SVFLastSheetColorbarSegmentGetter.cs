// Replacement for the maker's AlraLio.ColorLibIII.SVFLastSheetColorbarSegmentGetter, written from this program's calls.
using AlraLio.ColorMath;

namespace AlraLio.ColorLibIII
{
    /// <summary>The colour bar segments of the SVF output taken from the last sheet as stored,
    /// managed zones included (the other choice is SVFColorbarSegmentGetterNonManaged). The
    /// program only chooses an implementation and hands it on.</summary>
    public class SVFLastSheetColorbarSegmentGetter : ISVFColorbarSegmentGetter
    {
        public global::ColorBar.MeasuredColorBarSegment[] GetColorbarSegments(ATSIICore.Sheets.Sheet sheet)
        {
            return sheet.GetAllZones();
        }
    }
}
