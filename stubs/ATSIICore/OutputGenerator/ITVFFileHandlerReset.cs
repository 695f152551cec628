// Replacement for the maker's ATSIICore.OutputGenerator.ITVFFileHandlerReset, written from this program's calls.
namespace ATSIICore.OutputGenerator
{
    public interface ITVFFileHandlerReset
    {
        /// <summary>
        /// Forgets what was written for the current side, so the next TVF file of that side starts
        /// afresh.
        /// </summary>
        void ResetCurrentSide();
    }
}
