// Replacement for the maker's ColorBar.ColorBarSegmentSolidBar, written from this program's calls.
namespace ColorBar
{
    /// <summary>
    /// A bar that prints one patch kind all along (the same inks at the same tints in every ink
    /// key zone), measured spot by spot. What it prints is read from its first patch.
    /// </summary>
    public class ColorBarSegmentSolidBar : ColorBarSegment
    {
        private Patch FirstPatch
        {
            get { return GetPatch(0); }
        }

        public virtual EPatchType PatchType
        {
            get { return FirstPatch == null ? EPatchType.Unknown : FirstPatch.Type; }
        }

        /// <summary>
        /// The 1-based ink wells the bar prints.
        /// </summary>
        public virtual int[] InkIndices
        {
            get { return FirstPatch == null ? new int[0] : FirstPatch.GetInkwellsForPatch(); }
        }

        public virtual int[] InkTintPercentages
        {
            get { return FirstPatch == null ? new int[0] : FirstPatch.GetTintsForPatch(); }
        }

        public virtual int NumberOfInkWells
        {
            get { return InkIndices.Length; }
        }
    }
}
