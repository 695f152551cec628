// Replacement for the maker's ProxyPort.IMgCgatsFormatter, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The header of a CGATS file.
    /// </summary>
    public interface IMgCgatsFormatter
    {
        void ClearHeaderData();

        /// <summary>The file's identifier (first line), e.g. CGATS.5 or ECI2002.</summary>
        string Standard { get; set; }

        string Originator { get; set; }

        /// <summary>The chart's name (TARGET_TYPE), e.g. IT8.7/4.</summary>
        string TargetClass { get; set; }

        string WeightingFncIlluminant { get; set; }

        string WeightingFncObserver { get; set; }
    }
}
