// Replacement for the maker's ATSIICore.Util.IRecognitionColorTolerances, written from this program's calls.
namespace ATSIICore.Util
{
    /// <summary>
    /// Colour tolerances the pattern recognition of a scanned colour bar uses to tell the
    /// expected patches and the duds apart.
    /// </summary>
    public interface IRecognitionColorTolerances
    {
        double GetAChromaTolerance();
        double GetExactDudDetectionMaxDeltaE();
        double GetHueTolerance();
        double GetLTolerance();
        double GetMaxEndOfExactScanDeltaE();
    }
}
