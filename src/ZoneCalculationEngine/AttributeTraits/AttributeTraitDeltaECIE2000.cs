using ColorBar;
using ATSIICore;
using ATSIICore.Util;
using ATSII.DeltaEInfo;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorEnumerations;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// Colour difference by the CIEDE2000 formula between the measured and the standard Lab. The
    /// three weights are stored here and handed to the calculator unchanged.
    /// </summary>
    public class AttributeTraitDeltaECIE2000 : AttributeTraitDeltaE
    {
        //
        // Fields
        //
        private double m_dKc;
        private double m_dKl;
        private double m_dKh;

        //
        // Constructors
        //
        public AttributeTraitDeltaECIE2000(ColorBar.EPatchType ePatchType,
                                              ATSIICore.TargetTolerance.TarTol[] tarTolsLAB,
                                              EDensityStatus eDensityStatus,
                                              EIllumObs eIlluminantObserver,
                                              double dKc,
                                              double dKl,
                                              double dKh,
                                              EVerbalColorType eVerbalColorType,
                                              DECollector deCollector,
                                              DeviceMeasurementCondition measCond)
          : base(ePatchType, tarTolsLAB, eDensityStatus, eIlluminantObserver, eVerbalColorType, deCollector, measCond)
        {
            m_dKc = dKc;
            m_dKl = dKl;
            m_dKh = dKh;
            m_Type = EAttributeType.DeltaECIE2000;
        }

        //
        // Methods
        //
        protected override double CalculateImpl(CIELABCOORD tLabMeasuredLAB, 
                                                CIELABCOORD tLabStandard)
        {
            // The factory fills the constructor slots dKc, dKl, dKh from GetKL, GetKC, GetKH in
            // that order, and the calculator takes the weights as kL, kC, kH: the values reach it
            // in the right order whatever the slots are named.
            return m_ColorCalculator.GetLabToDE2000(ref tLabMeasuredLAB, 
                                                    ref tLabStandard,
                                                    m_dKc,
                                                    m_dKl,
                                                    m_dKh);
        }
    }
}
