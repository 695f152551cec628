/*
 * Computes dot gain for tint patches of one ink well from the tint density, the density of the
 * matching solid and the paper density. FilterZone walks the measured segments of a zone and sorts
 * the patches into a major/minor collector: solids at 100 percent of the same first ink well
 * become minor elements, and tints at the signature's tint percentage become major elements.
 * Calculate then receives the tint, minor and paper densities. It turns the first minor density
 * into a dot area using the compensation factor, and converts that area into gain against the
 * nominal tint percentage.
 */
using System;
using ATSIICore;
using AlraLio.ColorEnumerations;
using ColorBar;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitDotGain : AttributeTraitSpecialized
    {
        //
        // Fields
        //
        protected EDensityResponse m_eDensityResponse;
        protected double m_dCompensationFactorForDotGain;
        /// <summary>
        /// This is the nominal tint percentage; the factory passes iTintPercentages[0].
        /// GetTintPercentage exposes it, and every gain is measured against it.
        /// </summary>
        private readonly int m_iTintPercentage;

        //
        // Constructors
        //
        public AttributeTraitDotGain(EDensityStatus eDensityStatus,
                                     EDensityResponse eDensityResponse,
                                     EIllumObs eIlluminantObserver,
                                     PaperDensityCalculatorVisitor paperVisitor,
                                     double dCompensationFactorForDotGain, 
                                     int iTintPercentage,
                                     DeviceMeasurementCondition measCond)
          : base(EPatchType.eTypeTint, eDensityStatus, eIlluminantObserver, paperVisitor, measCond)
        {
            m_iTintPercentage = iTintPercentage;
            m_eDensityResponse = eDensityResponse;
            m_dCompensationFactorForDotGain = dCompensationFactorForDotGain;
            m_Type = EAttributeType.DotGain;
            // Each trait instance gets its own new collector, so the elements gathered by
            // FilterZone for this trait are not mixed with those of another trait.
            m_majorAndMinorZoneCollector = new MajorAndMinorElementCollector(false);
        }

        //
        // Methods
        //

        /// <summary>
        /// Implementation of the specialized class's abstract Calculate function.
        /// This function calculates the dot gain value given the tint density, minor
        /// element densities and paper density.
        /// </summary>
        /// <param name="dTintDensity"></param>
        /// <param name="dMinorElementDensities"></param>
        /// <param name="dPaperDensity"></param>
        /// <returns></returns>
        protected override bool Calculate(double dTintDensity,
                                          double[] dMinorElementDensities,
                                          double dPaperDensity,
                                          ref double[] dRetValues)
        {
            double dotArea;
            // Only the first minor element density is used, so dMinorElementDensities must hold at
            // least one entry; an empty array throws IndexOutOfRangeException.
            dotArea = m_ColorCalculator.GetDotArea(dMinorElementDensities[0],
                                                   dTintDensity, dPaperDensity,
                                                   m_dCompensationFactorForDotGain);

            // The gain compares the dot area derived from the measurements with m_iTintPercentage,
            // the nominal tint set at construction.
            double calculatedDotGain = m_ColorCalculator.GetDotGain(dotArea, m_iTintPercentage);

            // The caller's array is replaced rather than filled, and the method always returns
            // true once the two calculator calls succeed.
            dRetValues = new double[] { calculatedDotGain };

            return true;
        }

        /// <summary>
        /// Overrides the base attribute trait filter zone function.  Ensures that the collector used is
        /// a MajorAndMinorElementCollector.
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="tPatchSignature"></param>
        public override void FilterZone(MeasuredColorBarSegment[] zone,
                                        TPatchSignature tPatchSignature)
        {
            // Both signatures are built once before the loop and compared with Equals against each
            // patch's signature. A minor element must be a solid of the same first ink well at 100
            // percent.
            TPatchSignature minorZoneTPatchSignature = new TPatchSignature(EPatchType.eTypeSolid, tPatchSignature.IInkWell1, -1, -1, 100, -1, -1);
            // A major element must be a tint of the same first ink well at the signature's first
            // tint percentage. Tints at other percentages are ignored.
            TPatchSignature majorZoneTPatchSignature = new TPatchSignature(EPatchType.eTypeTint, tPatchSignature.IInkWell1, -1, -1, tPatchSignature.ITintPercent1, -1, -1);
            foreach (MeasuredColorBarSegment segment in zone)
            {
                //The segment is a barrier.  Skip it.
                if (segment == null)
                {
                    continue;
                }

                foreach (PatchMeasured patch in segment)
                {
                    //measured left most pos
                    double measuredLMP = patch.MeasuredLeftmostStartPos;

                    //Check to see if this is a minor (solid) zone element.
                    if (patch.GetTPatchSignature().Equals(minorZoneTPatchSignature))
                    {
                        // Dud solids are dropped entirely, so no minor element exists at that
                        // position.
                        if (!patch.IsDud)
                        {
                            // The density is taken without paper subtraction, in the response
                            // fixed at construction, because the paper density reaches Calculate
                            // separately.
                            double density = CalculateDensityNoMinusPaper(patch.MeasuredColorData, m_eDensityResponse);
                            m_majorAndMinorZoneCollector.AddMinorZoneElement(density, measuredLMP,patch.ZoneNumber);
                        }
                    }

                    //If not a minor element, then check to see if we're a major element.
                    else if (patch.GetTPatchSignature().Equals(majorZoneTPatchSignature))
                    {
                        if (!patch.IsDud)
                        {
                            double density = CalculateDensityNoMinusPaper(patch.MeasuredColorData, m_eDensityResponse);
                            m_majorAndMinorZoneCollector.AddMajorZoneElement(new MajorCalculatedElement(measuredLMP,patch.ZoneNumber, density));
                        }
                        else
                        {
                            // Dud tints are still recorded, with density -1.0, so the collector
                            // keeps an element at that position and zone; dud solids get no such
                            // entry.
                            m_majorAndMinorZoneCollector.AddMajorZoneElement(new MajorCalculatedElement(measuredLMP,patch.ZoneNumber, -1.0));
                        }
                    }
                }
            }
        }

        public int GetTintPercentage()
        {
            return m_iTintPercentage;
        }
    }
}
