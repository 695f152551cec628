// Replacement for the maker's AlraLio.JDF.EWorkStyle, written from this program's calls.
namespace AlraLio.JDF
{
    /// <summary>The JDF WorkStyle of ConventionalPrintingParams.</summary>
    public enum EWorkStyle
    {
        Simplex,
        Perfecting,
        perfecting = Perfecting,
        WorkAndBack,
        WorkAndTurn,
        WorkAndTumble,
        WorkAndTwist,
    }
}
