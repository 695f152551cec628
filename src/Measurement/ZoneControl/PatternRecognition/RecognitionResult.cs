/*
 * Holds the per-task summary kept after recognition: the chosen lock patch index, the colorbar
 * alignment and the recognized patch count, each set once in the constructor.
 */
namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class RecognitionResult
    {
        public RecognitionResult(int lockPatchIndex, ColorBar.EAlignment colorbarAlignment, int numberRecognizedPatches)
        {
            LockPatchIndex = lockPatchIndex;
            ColorBarAlignment = colorbarAlignment;
            NumberRecognizedPatches = numberRecognizedPatches;
        }

        public int LockPatchIndex { get; private set; }

        public ColorBar.EAlignment ColorBarAlignment { get; private set; }

        public int NumberRecognizedPatches { get; private set; }
    }
}
