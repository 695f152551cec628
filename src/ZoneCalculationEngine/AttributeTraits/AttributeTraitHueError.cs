/*
 * Computes a single hue-error value for a patch against the paper color found for its position and
 * zone, returning null for duds or when no paper data is available.
 */
using ATSIICore;
using ATSIICore.TargetTolerance;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Calculators;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitHueError : AttributeTraitCanUseMinusPaper
    {
        public AttributeTraitHueError(EPatchType ePatchType, EDensityStatus eDensityStatus,
                                      EIllumObs eIlluminantObserver,
                                      PaperDensityCalculatorVisitor paperVisitor,
                                      DeviceMeasurementCondition measCond)
            : base(ePatchType, eDensityStatus, eIlluminantObserver, paperVisitor, measCond)
        {
            m_Type = EAttributeType.HueError;
        }

        protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
        {
            if (isDud)
            {
                return null;
            }

            // Position and zone are all the paper lookup needs, so the element's value is set to
            // -1.
            var element = new MajorCalculatedElement(qualifiedPatch.MeasuredLeftmostStartPos,
                                                     qualifiedPatch.ZoneNumber, -1);
            // Without paper data the patch yields null instead of a result or an error.
            if (m_PaperCalculatorVisitor.IsPaperAvailable(element, bAllElementsAdded))
            {
                var retVal = new[] {0.0};
                ColorData paper = m_PaperCalculatorVisitor.GetPaperColorData(element, bAllElementsAdded);

                retVal[0] = m_ColorCalculator.GetHueError(qualifiedPatch.MeasuredColorData, paper);

                return retVal;
            }

            return null;
        }
    }
}
