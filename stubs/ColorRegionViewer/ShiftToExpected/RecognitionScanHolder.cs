// Replacement for the maker's ColorRegionViewer.ShiftToExpected.RecognitionScanHolder, written from this program's calls.
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ColorBar;

namespace ColorRegionViewer.ShiftToExpected
{
    /// <summary>
    /// What colour bar recognition found on the job's scans: the lock patch (its index on the bar
    /// and where it was measured, mm) and how the bar is aligned. Deleting a sheet clears it, so
    /// the next scan is recognized again.
    /// </summary>
    public class RecognitionScanHolder : IRecognitionInformation, ISetRecognitionInformation, ISheetDeletedListener
    {
        /// <summary>The lock patch index of a holder that holds no recognition.</summary>
        private const uint NO_LOCK_PATCH = uint.MaxValue;

        public RecognitionScanHolder()
        {
            ClearColorbarRecognitionInformation();
        }

        public uint LockPatchIndex { get; private set; }

        public double LockPatchXPosition { get; private set; }

        public EAlignment Alignment { get; private set; }

        public void SetLockPatchIndex(uint patchIndex)
        {
            LockPatchIndex = patchIndex;
        }

        public void SetLockPatchXPosition(double lockPatchXPosition)
        {
            LockPatchXPosition = lockPatchXPosition;
        }

        public void SetColorbarAlignment(EAlignment alignment)
        {
            Alignment = alignment;
        }

        public bool IsRecognitionSet()
        {
            return LockPatchIndex != NO_LOCK_PATCH;
        }

        public void ClearColorbarRecognitionInformation()
        {
            LockPatchIndex = NO_LOCK_PATCH;
            LockPatchXPosition = -1.0;
            Alignment = EAlignment.Auto;
        }

        public void OnSheetDeleted(int sheetNumber)
        {
            ClearColorbarRecognitionInformation();
        }
    }
}
