/*
 * Holds the fixed outcome of one alignment attempt: lock patch index and position, last measured
 * patch index, and the dud, good and recognized patch counts, all set in the constructor.
 */
namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class PatternRecognitionResult
    {
        /// <summary>
        /// The argument order differs from the property order: the fourth argument becomes
        /// LastMeasuredPatchIndex and the last becomes NumberRecognizedPatches.
        /// </summary>
        internal PatternRecognitionResult(int lockPatch, ColorBar.EAlignment alignment, double lockPatchPosition, int endPatchIndex, int numberDuds, int numberGoodPatches, int recognizedPatches)
        {
            LockPatchIndex = lockPatch;
            ColorbarAlignment = alignment;
            LockPatchPositionMM = lockPatchPosition;
            NumberDuds = numberDuds;
            NumberGoodPatches = numberGoodPatches;
            LastMeasuredPatchIndex = endPatchIndex;
            NumberRecognizedPatches = recognizedPatches;
        }

        #region Properties

        public int LockPatchIndex { get; private set; }
        public ColorBar.EAlignment ColorbarAlignment { get; private set; }
        public double LockPatchPositionMM { get; private set; }
        public int NumberDuds { get; private set; }
        public int NumberRecognizedPatches { get; private set; }
        public int NumberGoodPatches { get; private set; }
        public int LastMeasuredPatchIndex { get; private set; }

        #endregion Properties
    }
}
