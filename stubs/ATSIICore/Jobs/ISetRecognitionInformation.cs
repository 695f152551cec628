// Replacement for the maker's ATSIICore.Jobs.ISetRecognitionInformation, written from this program's calls.
using ColorBar;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Stores what colour-bar recognition found: lock patch and alignment.
    /// </summary>
    public interface ISetRecognitionInformation
    {
        void SetLockPatchIndex(uint patchIndex);
        void SetLockPatchXPosition(double lockPatchXPosition);
        void SetColorbarAlignment(EAlignment alignment);
    }
}
