/*
 * Records, for one measured patch, whether it was judged a dud and which color bar patch it was
 * matched to.
 */
namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class EvaluatedPatch
    {
        internal EvaluatedPatch(int measuredPatchIndex, bool isDud, int colorBarPatchIndex)
        {
            IsDud = isDud;
            MeasuredPatchIndex = measuredPatchIndex;
            ColorBarPatchIndex = colorBarPatchIndex;
        }

        public bool IsDud { get; set; }

        public int MeasuredPatchIndex { get; set; }

        public int ColorBarPatchIndex { get; set; }
    }
}
