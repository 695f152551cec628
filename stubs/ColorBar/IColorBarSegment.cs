// Replacement for the maker's ColorBar.IColorBarSegment, written from this program's calls.
namespace ColorBar
{
    /// <summary>
    /// The expected patches of one colour bar, or of one strip of it.
    /// </summary>
    public interface IColorBarSegment
    {
    }
}
