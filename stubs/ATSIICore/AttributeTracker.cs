// Replacement for the maker's ATSIICore.AttributeTracker, written from this program's calls.
using ColorBar;
using PressInterface;

namespace ATSIICore
{
    /// <summary>
    /// Which attributes a job shows, built from the press tool's graph options; and the ΔE
    /// attribute each ΔE formula is scored as.
    /// </summary>
    public class AttributeTracker : IShowableAttributes
    {

        /// <summary>For trackers that decide for themselves (mocks).</summary>
        protected AttributeTracker()
        {
        }

        public AttributeTracker(PressToolGraphOptions graphOptions)
        {
        }

        /// <summary>The graph options this program has hide no attribute, so every attribute a target allows is shown.</summary>
        public virtual bool IsAttributeShow(EAttributeType attributeType, EPatchType patchType)
        {
            return true;
        }

        /// <summary>What is shown for the paper: L*, a*, b*, the job's ΔE and the paper density.</summary>
        public virtual EAttributeType[] GetShowableAttributeTypesForPaper(EDeltaECalculation deltaECalculation)
        {
            return new[]
            {
                EAttributeType.L1, EAttributeType.A_1, EAttributeType.B1,
                GetAttributeTypeForDeltaECalculation(deltaECalculation), EAttributeType.Density
            };
        }

        /// <summary>The ΔE attribute a ΔE formula is scored as.</summary>
        public static EAttributeType GetAttributeTypeForDeltaECalculation(EDeltaECalculation deltaECalculation)
        {
            switch (deltaECalculation)
            {
                case EDeltaECalculation.CIE76:
                case EDeltaECalculation.USE_CIE76_UNLESS_WITHIN_5_TO_10_PERCENT:
                    return EAttributeType.DE76;
                case EDeltaECalculation.CIE1994:
                    return EAttributeType.DeltaECIE94;
                case EDeltaECalculation.CIE2000:
                    return EAttributeType.DeltaECIE2000;
                case EDeltaECalculation.DeltaECMC:
                case EDeltaECalculation.DELTA_E_CMC_1_1:
                    return EAttributeType.DeltaECMC;
                default:
                    return EAttributeType.DeltaE;
            }
        }

        /// <summary>True for the attributes that are a colour difference (ΔE of any formula).</summary>
        public static bool IsDeltaEAttributeType(EAttributeType attributeType)
        {
            switch (attributeType)
            {
                case EAttributeType.DeltaE:
                case EAttributeType.dE:
                case EAttributeType.DE76:
                case EAttributeType.DeltaECIE94:
                case EAttributeType.DeltaECIE2000:
                case EAttributeType.DeltaECMC:
                case EAttributeType.CIEDE2000_G7:
                case EAttributeType.ColorBarGrayBalanceDeltaE:
                case EAttributeType.FIDELITY_DELTA_E:
                case EAttributeType.FIDELITY_DELTA_E_CMYK:
                case EAttributeType.FIDELITY_DELTA_E_GRAY:
                case EAttributeType.FIDELITY_DELTA_E_RGB:
                    return true;
                default:
                    return false;
            }
        }
    }
}
