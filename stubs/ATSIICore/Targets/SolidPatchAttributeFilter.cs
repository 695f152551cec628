// Replacement for the maker's ATSIICore.Targets.SolidPatchAttributeFilter, written from this program's calls.
using ColorBar;

namespace ATSIICore.Targets
{
    /// <summary>
    /// Attributes of a patch that are computed against the solid of its ink (dot gain, print
    /// contrast, tone value, trapping, hue error, best match) can't be scored on a colour bar
    /// without solids.
    /// </summary>
    public class SolidPatchAttributeFilter
    {
        public virtual bool DoesAttributeTypeRequireSolidPatch(EAttributeType eAttributeType, EPatchType ePatchType)
        {
            if (ePatchType == EPatchType.Paper)
            {
                return false;
            }
            return eAttributeType == EAttributeType.DotGain
                || eAttributeType == EAttributeType.PrintContrast
                || eAttributeType == EAttributeType.ColorTemperatureVariation
                || eAttributeType == EAttributeType.Trapping
                || eAttributeType == EAttributeType.EATTRIBUTETYPE_HUE_ERROR
                || eAttributeType == EAttributeType.EATTRIBUTETYPE_BEST_MATCH_COLOR;
        }
    }
}
