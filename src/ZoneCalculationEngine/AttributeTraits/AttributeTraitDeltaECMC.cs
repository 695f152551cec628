/*
 * Computes the CMC colour difference between a measured and a standard Lab value as a delta E
 * attribute trait. The constructor keeps the lightness and chroma weights and sets the attribute
 * type, and CalculateImpl, the override of the base hook, hands the two Lab values and both
 * weights to the shared colour calculator.
 */
using ColorBar;
using ATSIICore;
using ATSIICore.Util;
using ATSII.DeltaEInfo;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitDeltaECMC : AttributeTraitDeltaE
    {
        //
        // Fields
        //

        /// <summary>
        /// l : Specifies parameter for calculation of DeltaECMC Tolerance. 
        /// </summary>
        private double m_dl;

        /// <summary>
        /// c : Specifies parameter for calculation of DeltaECMC Tolerance. 
        /// </summary>
        private double m_dc;

        //
        // Constructors
        //
        public AttributeTraitDeltaECMC(ColorBar.EPatchType ePatchType,
                                       ATSIICore.TargetTolerance.TarTol[] tarTolsLAB,
                                       EDensityStatus eDensityStatus,
                                       EIllumObs eIlluminantObserver,
                                       double dl,
                                       double dc,
                                       EVerbalColorType eVerbalColorType,
                                       DECollector deCollector,
                                       DeviceMeasurementCondition measCond)
          : base(ePatchType, tarTolsLAB, eDensityStatus, eIlluminantObserver, eVerbalColorType, deCollector, measCond)
        {
            m_dl = dl;
            m_dc = dc;
            m_Type = EAttributeType.DeltaECMC;
        }

        //
        // Methods
        //
        protected override double CalculateImpl(CIELABCOORD tLabMeasuredLAB,
                                                CIELABCOORD tLabStandard)
        {
            // The weights go in the order l then c, which matches the order in which the factory
            // reads them from GetLDeltaECMC and GetCDeltaECMC. CMC weights are built around a
            // reference colour, so swapping the measured and standard arguments can change the
            // result.
            return m_ColorCalculator.GetLabToDEcmc(ref tLabMeasuredLAB,
                                                   ref tLabStandard,
                                                   m_dl, m_dc);
        }
    }

}
