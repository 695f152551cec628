// Replacement for the maker's ColorBar.TPatchSignatureUtility, written from this program's calls.
using System.Collections.Generic;

namespace ColorBar
{
    /// <summary>
    /// Builds and reads patch signatures; an instance so callers can be tested with a stand-in.
    /// </summary>
    public class TPatchSignatureUtility
    {
        /// <summary>
        /// The signature of the 100% solid of one ink well.
        /// </summary>
        public virtual TPatchSignature CreateSolidPatch(int iInkWell)
        {
            return new TPatchSignature(EPatchType.Solid, iInkWell, -1, -1, 100, -1, -1);
        }

        /// <summary>
        /// Every ink well the bar's patches print, each once, in ascending order.
        /// </summary>
        public virtual int[] GetAllInkWells(ColorBarDefinition cbDef)
        {
            var inkWells = new SortedSet<int>();
            foreach (Patch patch in cbDef.ColorBarSegment.Patches)
            {
                if (patch != null)
                    inkWells.UnionWith(patch.GetInkwellsForPatch());
            }
            return new List<int>(inkWells).ToArray();
        }
    }
}
