// Replacement for the maker's ATSIICore.Jobs.IMeasurementAlignmentDetectionSettings, written from this program's calls.
namespace ATSIICore.Jobs
{
    /// <summary>
    /// Whether colour-bar alignment is verified after a scan, per sheet mode.
    /// </summary>
    public interface IMeasurementAlignmentDetectionSettings
    {
        bool VerifyAlignmentInProductionMode { get; set; }
        bool VerifyAlignmentInMakeReadyMode { get; set; }
    }
}
