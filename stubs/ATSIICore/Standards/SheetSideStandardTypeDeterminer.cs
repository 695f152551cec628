// Replacement for the maker's ATSIICore.Standards.SheetSideStandardTypeDeterminer, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Inks;
using ATSIICore.Standards.G7;
using ATSIICore.Targets;
using ColorBar;

namespace ATSIICore.Standards
{
    /// <summary>
    /// Tells the standard a sheet side is printed to from what it prints: a side with the four
    /// process inks and a colour bar that carries the G7 gray balance patches is a G7 side; any
    /// other side follows the basic standard.
    /// </summary>
    public class SheetSideStandardTypeDeterminer
    {
        private readonly G7Utility m_g7Utility = new G7Utility();

        public virtual EStandardType GetSheetSideStandardType(InkWellsInterface inkWells, ColorBarDefinition colorBar, TargetColor paper)
        {
            return HasProcessInks(inkWells) && HasG7GrayBalancePatches(colorBar) ? EStandardType.G7 : EStandardType.Other;
        }

        private static bool HasProcessInks(InkWellsInterface inkWells)
        {
            var responses = new List<EDensityResponse>();
            foreach (Ink ink in inkWells.GetAllUsedInks())
            {
                ColorData color = ink == null ? null : ink.GetInkColor();
                if (color != null)
                {
                    responses.Add(ColorLibIIIEx.DetermineDensityResponse(color));
                }
            }
            return responses.Contains(EDensityResponse.Cyan) && responses.Contains(EDensityResponse.Magenta)
                && responses.Contains(EDensityResponse.Yellow) && responses.Contains(EDensityResponse.Visual);
        }

        private bool HasG7GrayBalancePatches(ColorBarDefinition colorBar)
        {
            var found = new List<EG7GrayBalancePatch>();
            for (int i = 0; colorBar != null && i < colorBar.PatchCount; i++)
            {
                EG7GrayBalancePatch patch = m_g7Utility.GetG7PatchType(colorBar.GetPatch(i).GetTPatchSignature());
                if (patch != EG7GrayBalancePatch.None && !found.Contains(patch))
                {
                    found.Add(patch);
                }
            }
            return found.Count == 3;
        }
    }
}
