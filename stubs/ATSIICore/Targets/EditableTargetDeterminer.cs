// Replacement for the maker's ATSIICore.Targets.EditableTargetDeterminer, written from this program's calls.
using System.Collections.Generic;

namespace ATSIICore.Targets
{
    /// <summary>
    /// Targets and tolerances are editable on jobs of no or of a house standard. On a G7 side the
    /// targets follow from the G7 method, so only the tolerances can change; targets taken from
    /// the OK sheet or widened for wide tolerance are never edited. A density-only determiner
    /// offers the density attributes alone.
    /// </summary>
    public class EditableTargetDeterminer : IEditableTargetDeterminer
    {
        private static readonly EAttributeType[] DensityAttributes =
        {
            EAttributeType.Density, EAttributeType.DotGain, EAttributeType.Trapping, EAttributeType.PrintContrast,
            EAttributeType.DENSITY0, EAttributeType.GrayBalance, EAttributeType.CustomTint1
        };

        private static readonly EAttributeType[] ColorimetricAttributes =
        {
            EAttributeType.L, EAttributeType.a, EAttributeType.b, EAttributeType.L_LIGHTNESS,
            EAttributeType.DE76, EAttributeType.DeltaECMC, EAttributeType.DeltaECIE94, EAttributeType.DeltaECIE2000,
            EAttributeType.EATTRIBUTETYPE_HUE_ERROR, EAttributeType.OverprintColorError,
            EAttributeType.ColorTemperatureVariation, EAttributeType.EATTRIBUTETYPE_NEUTRAL_TINT_DOT_GAIN
        };

        private readonly bool m_bDensityOnly;

        public EditableTargetDeterminer(bool bDensityOnly)
        {
            m_bDensityOnly = bDensityOnly;
        }

        public virtual List<EAttributeType> GetEditableTargets(EStandardType standardType)
        {
            if (standardType == EStandardType.G7 || !AreTolerancesEditable(standardType))
            {
                return new List<EAttributeType>();
            }
            return GetAttributes();
        }

        public virtual List<EAttributeType> GetEditableActionTolerances(EStandardType standardType)
        {
            return AreTolerancesEditable(standardType) ? GetAttributes() : new List<EAttributeType>();
        }

        public virtual List<EAttributeType> GetEditableControlTolerances(EStandardType standardType)
        {
            return AreTolerancesEditable(standardType) ? GetAttributes() : new List<EAttributeType>();
        }

        private static bool AreTolerancesEditable(EStandardType standardType)
        {
            return standardType != EStandardType.OkSheet && standardType != EStandardType.WideTol;
        }

        private List<EAttributeType> GetAttributes()
        {
            var attributes = new List<EAttributeType>(DensityAttributes);
            if (!m_bDensityOnly)
            {
                attributes.AddRange(ColorimetricAttributes);
            }
            return attributes;
        }
    }
}
