/*
 * Builds neutral-tint results on top of the plain density trait. When the base calculation returns
 * a result, its first two entries are replaced: entry 0 by a target ND derived from the paper L
 * and the patch's measured L, and entry 1 by a weighted ΔL against the zone's Lab L target.
 */
using ATSIICore;
using ATSIICore.Calculations;
using ATSIICore.Density;
using ATSIICore.TargetTolerance;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Calculators;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitNeutralTintDensity : AttributeTraitDensity
    {
        private readonly TarTol[]              _labTarTols;
        private readonly DeviceMeasurementCondition _measCond;
        private readonly int                   _tintPercent;
        private readonly double                _paperL;

        /// <summary>
        /// labTarTols defaults to null, but Calculate reads its first entry for every patch the
        /// base calculation returns values for, so callers that calculate patches must supply it.
        /// </summary>
        public AttributeTraitNeutralTintDensity(EPatchType ePatchType, EDensityResponse eDensityResponse,
                                                EDensityStatus eDensityStatus, EIllumObs eIlluminantObserver,
                                                PaperDensityCalculatorVisitor paperVisitor,
                                                DensityCollector densityCollector,
                                                DensityCollector densityCollectorWithDudPatches,
                                                DeviceMeasurementCondition measCond, 
                                                int tintPercent,
                                                double paperL,
                                                TarTol[] labTarTols = null)
            : base(ePatchType, eDensityResponse, eDensityStatus, eIlluminantObserver, paperVisitor,
                   densityCollector, densityCollectorWithDudPatches, measCond)
        {
            _tintPercent = tintPercent;
            m_Type = EAttributeType.NeutralTintDensity;
            _labTarTols = labTarTols;
            _measCond = measCond;
            _paperL = paperL;
        }

        public TarTol[] GetLabTarTols()
        {
            return _labTarTols;
        }

        protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
        {
            double[] test = base.Calculate(qualifiedPatch, bAllElementsAdded, isDud);
            // A null base result is returned unchanged, without the G7 values.
            if (test != null)
            {
                var calculator = new DynamicG7();
                test[0] = calculator.GetTargetNDFromTargetLValue(_paperL, qualifiedPatch.MeasuredColorData.GetLab().L);
                // The L target is read under the condition given at construction, not the patch's
                // own measurement condition.
                test[1] = CalculateDeltaL(qualifiedPatch.MeasuredColorData, qualifiedPatch.ZoneNumber, _measCond);
            }

            return test;
        }

        private double CalculateDeltaL(ColorData measuredColorData, int zoneNumber,
                                       DeviceMeasurementCondition coloriMeasCond)
        {
            return new DynamicG7().CalculateWeightedDeltaLValue(measuredColorData.GetLab().L,
                                                                _labTarTols[0].GetTarget(zoneNumber, coloriMeasCond),
                                                                _tintPercent);
        }
    }
}
