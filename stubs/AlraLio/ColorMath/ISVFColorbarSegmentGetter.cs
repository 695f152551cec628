// Replacement for the maker's AlraLio.ColorMath.ISVFColorbarSegmentGetter, written from this program's calls.
namespace AlraLio.ColorMath
{
    /// <summary>Supplies the colour bar segments the SVF output file is written from. The program
    /// only chooses an implementation and hands it on.</summary>
    public interface ISVFColorbarSegmentGetter
    {
    }
}
