// Replacement for the maker's ATSIICore.IPostScanOptions, written from this program's calls.
namespace ATSIICore
{
    /// <summary>What happens after a scan or a target change: TVF output, launching CLC.</summary>
    public interface IPostScanOptions
    {
        bool GetIsTVFOnAfterScan();
        bool LaunchCLCAfterTarTolChange();
    }
}
