/*
 * Produces five values per measured patch for the CMY balance attribute. They are a neutral
 * density that DynamicG7 derives from paper L and the patch's measured L, the patch's cyan,
 * magenta and yellow densities, and a weighted delta L against the Lab L target. The values sit at
 * the index constants declared below, and CalculateDifference and EvaluateToleranceStatus use the
 * same layout. They pair index 0 with the tolerance passed in, indices 1 to 3 with the three
 * stored density tolerances, and index 4 with the delta Eab tolerance under the colorimetric
 * condition. GetPrimaryToleranceStatus reduces the five statuses to the highest one.
 */
using System;
using System.Linq;
using ColorBar;
using ATSIICore;
using ATSIICore.TargetTolerance;
using ATSIICore.Calculations;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility.Calculators;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// Attribute calculated from G7
    /// </summary>
    public class AttributeTraitG7 : AttributeTraitCanUseMinusPaper
    {        
        //
        // Constants
        //
        
        public const int NEUTRAL_DENSITY_INDEX = 0;
        /// <summary>
        /// The chained indices give the layout 0 neutral, 1 cyan, 2 magenta, 3 yellow, 4 delta L.
        /// Calculate allocates exactly 5 slots, DELTA_L + 1, so adding an index needs that size
        /// changed too.
        /// </summary>
        public const int CYAN_DENSITY_INDEX = NEUTRAL_DENSITY_INDEX + 1;
        public const int MAGENTA_DENSITY_INDEX = CYAN_DENSITY_INDEX + 1;
        public const int YELLOW_DENSITY_INDEX = MAGENTA_DENSITY_INDEX + 1;
        public const int DELTA_L = YELLOW_DENSITY_INDEX + 1;


        //
        // Variables
        //
        private readonly TarTol[] _tarTolsLab;
        private readonly TarTol _tarTolDeltaEab;
        private readonly DeviceMeasurementCondition _colorimetricMeasCond;

        private readonly TarTol _cmyDensityTarTol1;
        private readonly TarTol _cmyDensityTarTol2;        
        private readonly TarTol _cmyDensityTarTol3;
        /// <summary>
        /// This holds the last delta L computed by Calculate and is returned by GetDeltaL. Each
        /// non-dud call overwrites it, so it reflects only the most recent patch.
        /// </summary>
        private double deltaL;
        private int _tintPercent;
        private double _paperL;

        //
        // Methods
        //
        public AttributeTraitG7(EPatchType ePatchType,
                                 EDensityStatus eDensityStatus,
                                 EIllumObs eIlluminantObserver,
                                 PaperDensityCalculatorVisitor paperDensityCalculatorVisitor,
                                 TarTol[] tarTolsLab,
                                 TarTol tarTolDeltaEab,                                 
                                 TarTol[] cmyDensityTarTols,
                                 DeviceMeasurementCondition densityMeasCond,
                                 DeviceMeasurementCondition colorimetricMeasCond,
                                 int tintPercent,
                                 double paperL)
            : base(ePatchType, eDensityStatus, eIlluminantObserver, paperDensityCalculatorVisitor, densityMeasCond)
        {
            _tintPercent = tintPercent;
            _tarTolsLab = tarTolsLab;
            _tarTolDeltaEab = tarTolDeltaEab;            
            _colorimetricMeasCond = colorimetricMeasCond;
            _paperL = paperL;

            // cmyDensityTarTols must hold at least three entries, used in cyan, magenta, yellow
            // order to match indices 1 to 3.
            _cmyDensityTarTol1 = cmyDensityTarTols[0];
            _cmyDensityTarTol2 = cmyDensityTarTols[1];
            _cmyDensityTarTol3 = cmyDensityTarTols[2];
            m_Type = EAttributeType.CMYBalanceA;
        }

        public TarTol[] GetLabTarTols()
        {
            return _tarTolsLab;
        }

        public TarTol[] GetDensityTarTols()
        {
            // Each call returns a new array, in cyan, magenta, yellow order.
            return new[] {_cmyDensityTarTol1, _cmyDensityTarTol2, _cmyDensityTarTol3};
        }

        protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
        {
            // Duds are rejected before the null check, so a dud call with a null patch returns
            // null instead of throwing.
            if (isDud)
                return null;

            if (qualifiedPatch == null)
                throw new ArgumentNullException("qualifiedPatch");

            MajorCalculatedElement majorCalcElement = new MajorCalculatedElement(qualifiedPatch.MeasuredLeftmostStartPos, qualifiedPatch.ZoneNumber, -1.0);
           
            double[] attributeValues = new double[5];
            var densStruc = CalculateDensities(qualifiedPatch.MeasuredColorData, majorCalcElement, bAllElementsAdded);

 
            // The L target is read under the colorimetric condition, while the densities are taken
            // under the condition handed to the base.
            deltaL = CalculateDeltaL(qualifiedPatch.MeasuredColorData, qualifiedPatch.ZoneNumber, _colorimetricMeasCond);

            // Get dynamic G7
            DynamicG7 dynamicG7 = new DynamicG7();
            try
            {
                attributeValues[NEUTRAL_DENSITY_INDEX] = dynamicG7.GetTargetNDFromTargetLValue(_paperL, qualifiedPatch.MeasuredColorData.GetLab().L);
            }
            catch (Exception)
            {
                // If DynamicG7 throws for these L values, the neutral slot falls back to 0.1 and
                // no exception escapes; the other four values are still computed.
                attributeValues[NEUTRAL_DENSITY_INDEX] = 0.1;
            }
   
            // Each CMY value is the patch density for that channel's response, rounded to
            // ATSIIConstants.NUM_SIG_DIGITS by the helpers below.
            attributeValues[CYAN_DENSITY_INDEX] = CalculateCyanNeutralDensity(densStruc);
            attributeValues[MAGENTA_DENSITY_INDEX] = CalculateMagentaNeutralDensity(densStruc);

            attributeValues[YELLOW_DENSITY_INDEX] = CalculateYellowNeutralDensity(densStruc);

            attributeValues[DELTA_L] = deltaL;           

            return attributeValues;
        }

        public double GetDeltaL()
        {
            return deltaL;
        }

        public override double[] CalculateDifference(double[] darrValues, TarTol tarTol, int iZoneNum)
        {
            // The result has the input's length, but only the five known indices are written. A
            // shorter input throws IndexOutOfRangeException, and any extra entries stay 0.0.
            var attributeValueDifferences = new Double[darrValues.Length];

            // The neutral difference uses the tarTol passed in, while the other three densities
            // use the tolerances held by this trait. The delta L target is read under the
            // colorimetric condition, not m_measCondition.
            attributeValueDifferences[NEUTRAL_DENSITY_INDEX] = darrValues[NEUTRAL_DENSITY_INDEX] - tarTol.GetTarget(iZoneNum, m_measCondition);
            // Differences keep their sign so the max and min limits can judge readings above and
            // below target separately. For example, a cyan reading of 1.45 against a target of
            // 1.40 gives +0.05.
            attributeValueDifferences[CYAN_DENSITY_INDEX] = darrValues[CYAN_DENSITY_INDEX] - _cmyDensityTarTol1.GetTarget(iZoneNum, m_measCondition);
            attributeValueDifferences[MAGENTA_DENSITY_INDEX] = darrValues[MAGENTA_DENSITY_INDEX] - _cmyDensityTarTol2.GetTarget(iZoneNum, m_measCondition);
            attributeValueDifferences[YELLOW_DENSITY_INDEX] = darrValues[YELLOW_DENSITY_INDEX] - _cmyDensityTarTol3.GetTarget(iZoneNum, m_measCondition);
            attributeValueDifferences[DELTA_L] = darrValues[DELTA_L] - _tarTolDeltaEab.GetTarget(iZoneNum, _colorimetricMeasCond);
            return attributeValueDifferences;
        }

        public override EToleranceStatus[] EvaluateToleranceStatus(double[] dDiffVal,
                                                                      TarTol tarTol,
                                                                      int iZoneNum)
        {
            // Each difference is checked against its own control and action limits, passed as
            // control max, control min, action max, action min. The statuses come back in the same
            // index order as the values.
            var toleranceStatuses= new[] {  EvaluateToleranceStatus(dDiffVal[NEUTRAL_DENSITY_INDEX],
                                             tarTol.GetControlToleranceMax(m_measCondition),
                                             tarTol.GetControlToleranceMin(m_measCondition),
                                             tarTol.GetActionToleranceMax(m_measCondition),
                                             tarTol.GetActionToleranceMin(m_measCondition)), 
                                            EvaluateToleranceStatus(dDiffVal[CYAN_DENSITY_INDEX],
                                             _cmyDensityTarTol1.GetControlToleranceMax(m_measCondition),
                                             _cmyDensityTarTol1.GetControlToleranceMin(m_measCondition),
                                             _cmyDensityTarTol1.GetActionToleranceMax(m_measCondition),
                                             _cmyDensityTarTol1.GetActionToleranceMin(m_measCondition)),
                                             EvaluateToleranceStatus(dDiffVal[MAGENTA_DENSITY_INDEX],
                                             _cmyDensityTarTol2.GetControlToleranceMax(m_measCondition),
                                             _cmyDensityTarTol2.GetControlToleranceMin(m_measCondition),
                                             _cmyDensityTarTol2.GetActionToleranceMax(m_measCondition),
                                             _cmyDensityTarTol2.GetActionToleranceMin(m_measCondition)),
                                             EvaluateToleranceStatus(dDiffVal[YELLOW_DENSITY_INDEX],
                                             _cmyDensityTarTol3.GetControlToleranceMax(m_measCondition),
                                             _cmyDensityTarTol3.GetControlToleranceMin(m_measCondition),
                                             _cmyDensityTarTol3.GetActionToleranceMax(m_measCondition),
                                             _cmyDensityTarTol3.GetActionToleranceMin(m_measCondition)),
                                             EvaluateToleranceStatus(dDiffVal[DELTA_L],
                                             _tarTolDeltaEab.GetControlToleranceMax(_colorimetricMeasCond),
                                             _tarTolDeltaEab.GetControlToleranceMin(_colorimetricMeasCond),
                                             _tarTolDeltaEab.GetActionToleranceMax(_colorimetricMeasCond),
                                             _tarTolDeltaEab.GetActionToleranceMin(_colorimetricMeasCond))};
            return toleranceStatuses;
        }

        public override EToleranceStatus GetPrimaryToleranceStatus(EToleranceStatus[] toleranceStatuses)
        {
            // The result is the status with the highest underlying enum value, starting from
            // eStatusUnknown. An empty array, or one with no status above eStatusUnknown, returns
            // eStatusUnknown; for example, statuses with values 1, 3 and 2 yield the one with
            // value 3.
            EToleranceStatus primaryToleranceStatus = EToleranceStatus.eStatusUnknown;

            foreach (var toleranceStatus in toleranceStatuses)
            {
                if (toleranceStatus > primaryToleranceStatus)
                {
                    primaryToleranceStatus = toleranceStatus;
                }
            }

            return primaryToleranceStatus;
        }

        //
        // Helpers
        //

        private double CalculateCyanNeutralDensity(DENSITYSTRUCT_NS patchDensities)
        {
            // The response constant selects which density is read from the struct, and the result
            // is rounded to NUM_SIG_DIGITS; the magenta, yellow and visual helpers follow the same
            // pattern.
            return MathEx.Round(m_ColorCalculator.GetDensityForResponse(patchDensities, ATSIIConstants.TARGET_CYAN_DENSITY), ATSIIConstants.NUM_SIG_DIGITS);
        }

        private double CalculateMagentaNeutralDensity(DENSITYSTRUCT_NS patchDensities)
        {
            return MathEx.Round(m_ColorCalculator.GetDensityForResponse(patchDensities, ATSIIConstants.TARGET_MAGENTA_DENSITY), ATSIIConstants.NUM_SIG_DIGITS);
        }

        private double CalculateYellowNeutralDensity(DENSITYSTRUCT_NS patchDensities)
        {
            return MathEx.Round(m_ColorCalculator.GetDensityForResponse(patchDensities, ATSIIConstants.TARGET_YELLOW_DENSITY), ATSIIConstants.NUM_SIG_DIGITS);
        }

        private double CalculateVisualNeutralDensity(DENSITYSTRUCT_NS patchDensities)
        {
            return MathEx.Round(m_ColorCalculator.GetDensityForResponse(patchDensities, ATSIIConstants.TARGET_VISUAL_DENSITY), ATSIIConstants.NUM_SIG_DIGITS);
        }

        private double CalculateDeltaEab(ColorData measuredColorData, int zoneNumber, DeviceMeasurementCondition coloriMeasCond)
        {
            // The target Lab is built from the targets of the first three Lab tolerances under the
            // given condition, so _tarTolsLab needs at least three entries here. That target is
            // then compared with the measured Lab.
            return m_ColorCalculator.GetLabToDEab(new AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD(_tarTolsLab[0].GetTarget(zoneNumber, coloriMeasCond), _tarTolsLab[1].GetTarget(zoneNumber, coloriMeasCond), _tarTolsLab[2].GetTarget(zoneNumber, coloriMeasCond)), measuredColorData.GetLab());
        }

        private double CalculateDeltaL(ColorData measuredColorData, int zoneNumber, DeviceMeasurementCondition coloriMeasCond)
        {
            // Only the L target from the first Lab tolerance is used, together with the measured L
            // and the tint percentage from construction.
            return new DynamicG7().CalculateWeightedDeltaLValue(measuredColorData.GetLab().L, _tarTolsLab[0].GetTarget(zoneNumber, coloriMeasCond), _tintPercent);
        }
    }
}
