// Replacement for the maker's ColorBar.ColorBarModifier, written from this program's calls.
using System;

namespace ColorBar
{
    /// <summary>
    /// Changes which ink wells the patches of a side's colour bars print: a whole ink well moved
    /// to another (when inks are swapped or shifted between units), or one patch given another
    /// ink well. It works on the bars (tiers) of one side, index 0 first.
    /// </summary>
    public class ColorBarModifier
    {
        private ColorBarDefinition[] m_colorBarDefinitions;

        protected ColorBarModifier()
        {
            m_colorBarDefinitions = new ColorBarDefinition[0];
        }

        public ColorBarModifier(ColorBarDefinition[] colorBarDefinitions)
        {
            if (colorBarDefinitions == null)
                throw new ArgumentNullException("colorBarDefinitions");
            m_colorBarDefinitions = (ColorBarDefinition[])colorBarDefinitions.Clone();
        }

        /// <summary>
        /// Every patch of every bar that prints iOldInkWell prints iNewInkWell instead.
        /// </summary>
        public virtual void ReplaceInkwellInColorBarsWithNewInkwell(int iOldInkWell, int iNewInkWell)
        {
            foreach (ColorBarDefinition colorBar in m_colorBarDefinitions)
            {
                if (colorBar == null)
                    continue;
                foreach (Patch patch in colorBar.ColorBarSegment.Patches)
                {
                    if (patch != null)
                        patch.SetTPatchSignature(patch.GetTPatchSignature().ReplaceInkWell(iOldInkWell, iNewInkWell));
                }
            }
        }

        /// <summary>
        /// The one-ink patch at iPatchIndex of bar iColorBarIndex prints iNewInkWell.
        /// </summary>
        public virtual void UpdateColorBarWithNewInkwell(int iColorBarIndex, int iPatchIndex, int iNewInkWell)
        {
            ColorBarDefinition colorBar = m_colorBarDefinitions[iColorBarIndex];
            Patch patch = colorBar == null ? null : colorBar.GetPatch(iPatchIndex);
            if (patch == null)
                return;
            TPatchSignature tps = patch.GetTPatchSignature();
            patch.SetTPatchSignature(tps.ReplaceInkWell(tps.IInkWell1, iNewInkWell));
        }

        /// <summary>
        /// Takes bar iColorBarIndex again from the side's bars after it was replaced or turned
        /// round, so later changes reach its patches as they now stand.
        /// </summary>
        public virtual void ResetPatchToInkwellMap(ColorBarDefinition[] colorBarDefinitions, int iColorBarIndex)
        {
            if (iColorBarIndex >= m_colorBarDefinitions.Length)
                Array.Resize(ref m_colorBarDefinitions, colorBarDefinitions.Length);
            m_colorBarDefinitions[iColorBarIndex] = colorBarDefinitions[iColorBarIndex];
        }
    }
}
