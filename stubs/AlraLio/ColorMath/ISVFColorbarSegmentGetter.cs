// Replacement for the maker's AlraLio.ColorMath.ISVFColorbarSegmentGetter, written from this program's calls.
namespace AlraLio.ColorMath
{
    /// <summary>Supplies the colour bar segments the SVF output file is written from. The program
    /// only chooses an implementation and hands it on (the job's file writer asks it).</summary>
    public interface ISVFColorbarSegmentGetter
    {
        /// <summary>The segments to write after the sheet was measured, one per colour bar tier.</summary>
        global::ColorBar.MeasuredColorBarSegment[] GetColorbarSegments(ATSIICore.Sheets.Sheet sheet);
    }
}
