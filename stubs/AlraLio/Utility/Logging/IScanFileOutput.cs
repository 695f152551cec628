// Replacement for the maker's AlraLio.Utility.Logging.IScanFileOutput, written from this program's calls.
namespace AlraLio.Utility.Logging
{
    /// <summary>Whether and where the instrument writes its scan data file.</summary>
    public interface IScanFileOutput
    {
        bool ShouldCreateScanFile();

        void SetScanFileOutputSpec(string fileSpec);
    }
}
