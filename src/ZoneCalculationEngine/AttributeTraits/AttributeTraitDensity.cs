/*
 * Computes the density of a measured patch in the response chosen by the factory and records it in
 * two collectors. Calculate builds a major element from the patch position and zone, asks the
 * paper visitor whether a paper value is available, and only then derives the densities. A patch
 * that passes the paper check goes into the dud-inclusive collector whether or not it is a dud,
 * and into the main collector only when it is not. Duds and patches without paper return null; any
 * other patch returns a two-value array.
 */
using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore;
using ColorBar;
using ATSIICore.Density;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitDensity : AttributeTraitCanUseMinusPaper
    {
        //
        // Fields
        //
        private readonly DensityCollector m_densityCollector;
        private readonly DensityCollector _densityCollectorCollectDuds;

        //
        // Constructors
        //
        public AttributeTraitDensity(EPatchType patchType,
                                     EDensityResponse densityResponse,
                                     EDensityStatus densityStatus,
                                     EIllumObs illuminantObserver,
                                     PaperDensityCalculatorVisitor paperVisitor,
                                     DensityCollector densityCollector,
                                     DensityCollector densityCollectorCollectDuds,
                                     DeviceMeasurementCondition measCond)
          : base(patchType, densityStatus, illuminantObserver, paperVisitor, measCond)
        { 
            if (densityCollector == null)
            {
                throw new ArgumentNullException("densityCollector");
            }

            m_Type = EAttributeType.Density;
            m_densityCollector = densityCollector;
            _densityCollectorCollectDuds = densityCollectorCollectDuds;
            // Both collectors receive the same dominant response at construction, and the factory
            // may share these collector objects with other traits. Calculate later reads the
            // response back from the main collector to choose which density to report.
            m_densityCollector.DominantResponse = densityResponse;
            _densityCollectorCollectDuds.DominantResponse = densityResponse;
        }

        //
        // Methods
        //
        protected override double[] Calculate(PatchMeasured qualifiedPatch,
                                             bool bAllElementsAdded,
                                             bool isDud)
        {
            // The element carries only the patch position and zone for the paper check; its
            // density argument is -1.0.
            MajorCalculatedElement majorCalcElement = new MajorCalculatedElement(qualifiedPatch.MeasuredLeftmostStartPos, qualifiedPatch.ZoneNumber, -1.0);

            // When no paper value is available for this position, nothing is computed or collected
            // and the method returns null. bAllElementsAdded is passed through unchanged to both
            // the visitor and CalculateDensities.
            if (m_PaperCalculatorVisitor.IsPaperAvailable(majorCalcElement, bAllElementsAdded))
            {            
                var densStruc = CalculateDensities(qualifiedPatch.MeasuredColorData, majorCalcElement, bAllElementsAdded);  

                // A dud still adds its densities to the dud-inclusive collector but yields no
                // attribute value.
                if (isDud)
                {
                    _densityCollectorCollectDuds.AddValue(qualifiedPatch.ZoneNumber, densStruc);
                    return null;
                }
                else
                {
                    // A patch that is not a dud goes into both collectors, the dud-inclusive one
                    // first.
                    _densityCollectorCollectDuds.AddValue(qualifiedPatch.ZoneNumber, densStruc);
                    m_densityCollector.AddValue(qualifiedPatch.ZoneNumber, densStruc);

                    // The first entry is the density for the collector's dominant response, and
                    // the second entry is always 0.0.
                    double[] densityValue = new double[] { m_ColorCalculator.GetDensityForResponse(densStruc, m_densityCollector.DominantResponse), 0.0 };
                    
                    return densityValue; 
                }
            }
            return null;
        }
    }
}
