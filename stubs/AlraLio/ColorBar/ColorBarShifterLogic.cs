// Replacement for the maker's AlraLio.ColorBar.ColorBarShifterLogic, written from this program's calls.
using System.Collections;
using ATSIICore.Inks;
using ColorBar;

namespace AlraLio.ColorBar
{
    /// <summary>
    /// Shifts a colour bar across the press's units: every patch that prints ink moves one unit
    /// on, the bar's last unit wrapping round to the first, so the same bar serves the inks in
    /// their new positions. The definition is changed in place.
    /// </summary>
    public class ColorBarShifterLogic
    {
        private readonly ColorBarShifter m_shifter;
        private readonly TPatchSignatureUtility m_signatureUtility;

        public ColorBarShifterLogic(ColorBarShifter shifter, TPatchSignatureUtility signatureUtility, ColorBarModifierFactory modifierFactory)
        {
            m_shifter = shifter;
            m_signatureUtility = signatureUtility;
        }

        /// <summary>Shifts within the press's ink wells, or within the bar's own when it prints on
        /// more units than the press count says.</summary>
        public virtual void ShiftColorBar(ColorBarDefinition colorBar, InkWellsInterface inkWells, int numberOfInkWells)
        {
            int[] barInkWells = m_signatureUtility.GetAllInkWells(colorBar);
            int units = numberOfInkWells;
            if (barInkWells.Length > 0 && barInkWells[barInkWells.Length - 1] > units)
            {
                units = barInkWells[barInkWells.Length - 1];
            }
            ArrayList patches = colorBar.ColorBarSegment.Patches;
            for (int i = 0; i < patches.Count; i++)
            {
                Patch patch = patches[i] as Patch;
                if (patch != null)
                {
                    patches[i] = m_shifter.ShiftPatch(patch, units);
                }
            }
        }
    }
}
