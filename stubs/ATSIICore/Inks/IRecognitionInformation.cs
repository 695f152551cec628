// Replacement for the maker's ATSIICore.Inks.IRecognitionInformation, written from this program's calls.
namespace ATSIICore.Inks
{
    /// <summary>
    /// What colour bar recognition found on the job's scans (the lock patch). (Members added by P7
    /// for the colour region viewer's lock patch modifier; P3 owns this type.)
    /// </summary>
    public interface IRecognitionInformation
    {
        uint LockPatchIndex { get; }
        bool IsRecognitionSet();
        void SetLockPatchIndex(uint patchIndex);
        void ClearColorbarRecognitionInformation();
    }
}
