// Replacement for the maker's ColorBar.IMeasuredColorBarSegment, written from this program's calls.
using System.Collections;

namespace ColorBar
{
    /// <summary>
    /// The measured patches of one colour bar (or a part of it), in order.
    /// </summary>
    public interface IMeasuredColorBarSegment : ICollection
    {
        PatchMeasured this[int iIndex] { get; }
    }
}
