/*
 * Computes the CIE94 colour difference between a measured and a standard Lab value as a delta E
 * attribute trait for one patch type. The constructor stores two weighting factors and tags the
 * trait with its attribute type, and CalculateImpl, the override of the base hook, passes both Lab
 * values and the stored weights to the shared colour calculator.
 */
using ATSIICore;
using ATSIICore.Util;
using ATSII.DeltaEInfo;
using ColorBar;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorEnumerations;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitDeltaECIE94 : AttributeTraitDeltaE
    {
        //
        // Fields
        //
        double m_dKc;
        double m_dKl;


        //
        // Constructors
        //
        public AttributeTraitDeltaECIE94(ColorBar.EPatchType ePatchType,
                                         ATSIICore.TargetTolerance.TarTol[] tarTolsLAB,
                                         EDensityStatus eDensityStatus,
                                         EIllumObs eIlluminantObserver,
                                         double dKc, double dKl,
                                         EVerbalColorType eVerbalColorType,
                                         DECollector deCollector,
                                         DeviceMeasurementCondition measCond)
          : base(ePatchType, tarTolsLAB, eDensityStatus, eIlluminantObserver, eVerbalColorType, deCollector, measCond)
        {
            m_dKc = dKc;
            m_dKl = dKl;
            m_Type = EAttributeType.DeltaECIE94;
        }

        //
        // Methods
        //
        protected override double CalculateImpl(CIELABCOORD tLabMeasuredLAB,
                                                CIELABCOORD tLabStandard)
        {
            // The factory fills dKc with GetLDeltaECIE94 and dKl with GetCDeltaECIE94, so m_dKc
            // holds the value read as L and m_dKl the value read as C, and they reach the
            // calculator in that same order.
            return m_ColorCalculator.GetLabToDE94(ref tLabMeasuredLAB,
                                                  ref tLabStandard,
                                                  m_dKc, m_dKl);
        }
    }
}
