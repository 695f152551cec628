// Replacement for the maker's ATSIICore.BestMatch.IBestMatchResult, written from this program's calls.
namespace ATSIICore.BestMatch
{
    /// <summary>
    /// How close an ink printed on the sheet can get to its Lab target by changing its film
    /// thickness: the smallest delta E reachable, and the density change that reaches it.
    /// </summary>
    public interface IBestMatchResult
    {
        double BestDeltaE { get; }
        double DensityCorrelation { get; }
    }
}
