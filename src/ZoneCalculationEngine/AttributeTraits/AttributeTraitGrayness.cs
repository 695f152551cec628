/*
 * Computes a single grayness value for a patch relative to the paper color found for its position
 * and zone, or null for duds and when no paper data is available.
 */
using ATSIICore;
using ATSIICore.TargetTolerance;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Calculators;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitGrayness : AttributeTraitCanUseMinusPaper
    {
        public AttributeTraitGrayness(EPatchType ePatchType, EDensityStatus eDensityStatus,
                                      EIllumObs eIlluminantObserver,
                                      PaperDensityCalculatorVisitor paperVisitor,
                                      DeviceMeasurementCondition measCond)
            : base(ePatchType, eDensityStatus, eIlluminantObserver, paperVisitor, measCond)
        {
            m_Type = EAttributeType.Grayness;
        }

        protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
        {
            if (isDud)
            {
                return null;
            }

            // The element carries only the patch's position and zone, with value -1, and serves as
            // the key for the paper lookup.
            var element = new MajorCalculatedElement(qualifiedPatch.MeasuredLeftmostStartPos,
                                                     qualifiedPatch.ZoneNumber, -1);
            // Missing paper data gives a null result instead of an error.
            if (m_PaperCalculatorVisitor.IsPaperAvailable(element, bAllElementsAdded))
            {
                var retVal = new[] {0.0};
                ColorData paperColor = m_PaperCalculatorVisitor.GetPaperColorData(element, bAllElementsAdded);

                retVal[0] = m_ColorCalculator.GetGrayness(qualifiedPatch.MeasuredColorData, paperColor);

                return retVal;
            }

            return null;
        }
    }
}
