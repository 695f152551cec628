/*
 * Computes the plain Lab colour difference between a measured and a standard value as a delta E
 * attribute trait, with the attribute type set in the constructor and the calculation delegated to
 * the shared colour calculator.
 */
using ColorBar;
using ATSIICore;
using ATSIICore.Util;
using ATSII.DeltaEInfo;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitDeltaELAB : AttributeTraitDeltaE
    {
        //
        // Constructors
        //
        public AttributeTraitDeltaELAB(ColorBar.EPatchType ePatchType,
                                       ATSIICore.TargetTolerance.TarTol[] tarTolsLAB,
                                       EDensityStatus eDensityStatus,
                                       EIllumObs eIlluminantObserver,
                                       EVerbalColorType eVerbalColorType,
                                       DECollector deCollector,
                                       DeviceMeasurementCondition measCond)
          : base(ePatchType, tarTolsLAB, eDensityStatus, eIlluminantObserver, eVerbalColorType, deCollector, measCond)
        {
            m_Type = EAttributeType.DeltaELAB;
        }

        //
        // Methods
        //
        protected override double CalculateImpl(CIELABCOORD tLabMeasuredLAB,
                                                CIELABCOORD tLabStandard)
        {
            // Unlike the CMC, CIE94 and CIE2000 traits, this trait stores no weighting factors and
            // passes only the two Lab values.
            return m_ColorCalculator.GetLabToDELab(ref tLabMeasuredLAB,
                                                   ref tLabStandard);
        }
    }
}
