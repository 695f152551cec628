// Replacement for the maker's ColorBar.IColorBarSegment, written from this program's calls.
namespace ColorBar
{
    /// <summary>
    /// The expected patches of one colour bar, or of one strip of it.
    /// </summary>
    public interface IColorBarSegment
    {
        int Count { get; }

        /// <summary>The patch at a 0-based index, or null (a gap, or outside the segment).</summary>
        Patch GetPatch(int iIndex);

        double FirstPatchWidth { get; }
    }
}
