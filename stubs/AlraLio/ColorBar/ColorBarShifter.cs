// Replacement for the maker's AlraLio.ColorBar.ColorBarShifter, written from this program's calls.
using ColorBar;

namespace AlraLio.ColorBar
{
    /// <summary>Moves one patch of a colour bar to other ink wells.</summary>
    public class ColorBarShifter
    {
        /// <summary>The patch with each ink well it prints moved one unit on (the last unit
        /// wraps to the first); size, state and number stay.</summary>
        public virtual Patch ShiftPatch(Patch patch, int numberOfInkWells)
        {
            TPatchSignature signature = patch.GetTPatchSignature();
            TPatchSignature shifted = new TPatchSignature(signature.PatchType,
                Next(signature.IInkWell1, numberOfInkWells), Next(signature.IInkWell2, numberOfInkWells), Next(signature.IInkWell3, numberOfInkWells),
                signature.ITintPercent1, signature.ITintPercent2, signature.ITintPercent3);
            return Patch.CreatePatch(shifted, patch.WidthMM, patch.HeightMM, patch.Enabled, patch.PatchNumber);
        }

        /// <summary>Ink wells are numbered from 1; a slot without one (below 1) stays empty.</summary>
        private static int Next(int inkWell, int numberOfInkWells)
        {
            if (inkWell < 1 || numberOfInkWells < 1)
            {
                return inkWell;
            }
            return inkWell % numberOfInkWells + 1;
        }
    }
}
