// Replacement for the maker's ATSIICore.Inks.IRecognitionInformation, written from this program's calls.
namespace ATSIICore.Inks
{
    /// <summary>What the pattern recognition found on the colour bar: the patch it locked on, which can be set and forgotten.</summary>
    public interface IRecognitionInformation
    {
        uint LockPatchIndex { get; }
        bool IsRecognitionSet();
        void SetLockPatchIndex(uint patchIndex);
        void ClearColorbarRecognitionInformation();
    }
}
