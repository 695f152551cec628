/*
 * Computes gray-balance values for each measured patch and grades them against tolerances.
 * Calculate puts the patch and the gray target into the same density space. With Lab data it
 * converts both to reflectance and then to densities; in density-only mode it uses the measured
 * densities and the three density target/tolerances. It feeds the per-channel difference into two
 * density collectors and returns range, three channel differences, weighted ΔCh and an ND
 * deviation. CalculateDifference and EvaluateToleranceStatus read targets and tolerances under the
 * colorimetric condition the most recent Calculate call recorded, so they depend on Calculate
 * having run first.
 */
using ATSIICore;
using ATSIICore.Calculations;
using ATSIICore.Density;
using ATSIICore.TargetTolerance;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.Utility.Calculators;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitGrayBalance : AttributeTraitCanUseMinusPaper
    {
        /// <summary>
        /// The three density target/tolerances, paired with channels c, m and y in that order.
        /// Calculate adds their per-zone targets into each difference and CalculateDifference
        /// subtracts them again; SetDensityTarTols can replace them.
        /// </summary>
        protected TarTol                       m_TarTol1;
        protected TarTol                       m_TarTol2;
        protected TarTol                       m_TarTol3;
        protected EDensityResponse             m_eDensityResponse1;
        protected EDensityResponse             m_eDensityResponse2;
        protected EDensityResponse             m_eDensityResponse3;
        /// <summary>
        /// Receives the differences of non-dud patches only, while _densityCollectorCollectDuds
        /// receives every patch, dud or not. The constructor switches both to the Visual dominant
        /// response.
        /// </summary>
        private   readonly DensityCollector m_densityCollector;
        private readonly DensityCollector _densityCollectorCollectDuds;
        private readonly TarTol[]              _labTarTols;
        private readonly TarTol[]              _wDeltaLTarTols;
        private readonly TarTol[]              _wDeltaChTarTols;
        /// <summary>
        /// Its target, always read for zone 1, is subtracted from the ND value in Calculate, and
        /// its limits grade status index 4 in EvaluateToleranceStatus.
        /// </summary>
        private readonly TarTol                _grayBalanceNDTarTol;
        private readonly int                   _tintPercent;
        private readonly double                _paperL;
        private DeviceMeasurementCondition?    _colorimetricMeasCondOfAverages;

        /// <summary>
        /// The colorimetric condition the zone averages were measured under (the last patch
        /// calculated), which their targets and tolerances are read for; the trait's own condition
        /// before any patch was calculated.
        /// </summary>
        private DeviceMeasurementCondition ColorimetricWithAverageWeighting
        {
            get { return _colorimetricMeasCondOfAverages ?? m_measCondition; }
        }

        /// <summary>
        /// tarTols and densityResponses must each hold at least three entries; indices 0 to 2 are
        /// read and any further entries are ignored. labTarTols is read as L, a and b in that
        /// order. Setting DominantResponse here changes the collector objects the caller passed in.
        /// </summary>
        public AttributeTraitGrayBalance(EPatchType patchType, EDensityStatus densityStatus,
                                         System.Collections.Generic.IList<EDensityResponse> densityResponses,
                                         EIllumObs illuminantObserver,
                                         PaperDensityCalculatorVisitor paperDensityCalculatorVisitor, System.Collections.Generic.IList<TarTol> tarTols,
                                         DensityCollector densityCollector,
                                         DensityCollector densityCollectorCollectDuds,
                                         DeviceMeasurementCondition measCond, TarTol[] labTarTols,
                                         TarTol[] wDeltaLTarTols,
                                         TarTol[] wDeltaChTarTols,
                                         int tintPercent,
                                         double paperL,
                                         TarTol grayBalanceNDTarTol)
            : base(patchType, densityStatus, illuminantObserver, paperDensityCalculatorVisitor, measCond)
        {
            _tintPercent = tintPercent;
            _paperL = paperL;
            _grayBalanceNDTarTol = grayBalanceNDTarTol;
            m_TarTol1 = tarTols[0];
            m_TarTol2 = tarTols[1];
            m_TarTol3 = tarTols[2];
            _labTarTols = labTarTols;
            _wDeltaLTarTols = wDeltaLTarTols;
            _wDeltaChTarTols = wDeltaChTarTols;
            m_eDensityResponse1 = densityResponses[0];
            m_eDensityResponse2 = densityResponses[1];
            m_eDensityResponse3 = densityResponses[2];
            m_Type = EAttributeType.GrayBalance;
            m_densityCollector = densityCollector;
            _densityCollectorCollectDuds = densityCollectorCollectDuds;
            m_densityCollector.DominantResponse = EDensityResponse.Visual;
            _densityCollectorCollectDuds.DominantResponse = EDensityResponse.Visual;
        }

        /// <summary>
        /// Returns a new three-element array on each call, so replacing its entries does not change
        /// the trait; the TarTol objects inside are the trait's own.
        /// </summary>
        public TarTol[] GetDensityTarTols()
        {
            return new[] {m_TarTol1, m_TarTol2, m_TarTol3};
        }

        /// <summary>
        /// The new values take effect for every later Calculate, CalculateDifference and
        /// EvaluateToleranceStatus call.
        /// </summary>
        public void SetDensityTarTols(TarTol tt1, TarTol tt2, TarTol tt3)
        {
            m_TarTol1 = tt1;
            m_TarTol2 = tt2;
            m_TarTol3 = tt3;
        }

        protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
        {
            if (qualifiedPatch == null)
            {
                throw new System.ArgumentNullException("qualifiedPatch");
            }

            EIllumObs illuminantObserver = qualifiedPatch.MeasuredColorData.GetIllumObs();
            var       densityStatus      = qualifiedPatch.MeasuredColorData.GetDensityStatus();

            DeviceMeasurementCondition densCond = qualifiedPatch.MeasuredColorData.DensitometricMeasurementCondition;
            DeviceMeasurementCondition colorimetricMeasCond =
                qualifiedPatch.MeasuredColorData.ColorimetricMeasurementCondition;
            _colorimetricMeasCondOfAverages = colorimetricMeasCond;
            // An unpolarized densitometric condition is replaced by the colorimetric one, so
            // density targets are read under the condition the Lab data was measured with.
            if (densCond == DeviceMeasurementCondition.Unpolarized)
            {
                densCond = colorimetricMeasCond;
            }

            // Density-only mode skips all Lab work: targets and source come from densities, and
            // the ΔCh and ND results stay 0.
            var onlyDensityMeasurements = ApplicationOptions.IsDensityOnly();

            var target = new DENSITYSTRUCT();
            if (!onlyDensityMeasurements)
            {
                double L = _labTarTols[0].TarTolDataForMeasurementCondition(colorimetricMeasCond).Target;
                double a = _labTarTols[1].TarTolDataForMeasurementCondition(colorimetricMeasCond).Target;
                double b = _labTarTols[2].TarTolDataForMeasurementCondition(colorimetricMeasCond).Target;
                // The Lab gray target, read under the patch's colorimetric condition, goes to
                // reflectance and then to densities of the patch's own density status and
                // illuminant/observer, matching how the measured Lab is converted below.
                target = ColorLib.ReflToDensities(ColorLibIIIEx.LabToRefl(new CIELABCOORD(L, a, b), illuminantObserver),
                                                  null, densityStatus);
            }
            else
            {
                // These are the same reads as j, j2 and j3 below, so in density-only mode each
                // difference reduces to the measured density itself.
                target.c = m_TarTol1.GetTarget(qualifiedPatch.ZoneNumber, densCond);
                target.m = m_TarTol2.GetTarget(qualifiedPatch.ZoneNumber, densCond);
                target.y = m_TarTol3.GetTarget(qualifiedPatch.ZoneNumber, densCond);
            }

            CIELABCOORD lab = new CIELABCOORD();
            if (!onlyDensityMeasurements)
            {
                lab = qualifiedPatch.MeasuredColorData.GetLab();
            }

            var sourceSpace = new DENSITYSTRUCT();
            if (!onlyDensityMeasurements)
            {
                sourceSpace = ColorLib.ReflToDensities(ColorLibIIIEx.LabToRefl(lab, illuminantObserver), null,
                                                       densityStatus);
            }
            else
            {
                sourceSpace.c = qualifiedPatch.MeasuredColorData.GetDensity().c;
                sourceSpace.m = qualifiedPatch.MeasuredColorData.GetDensity().m;
                sourceSpace.y = qualifiedPatch.MeasuredColorData.GetDensity().y;
                sourceSpace.b = qualifiedPatch.MeasuredColorData.GetDensity().b;
                sourceSpace.g = qualifiedPatch.MeasuredColorData.GetDensity().g;
                sourceSpace.h1 = qualifiedPatch.MeasuredColorData.GetDensity().h1;
                sourceSpace.h2 = qualifiedPatch.MeasuredColorData.GetDensity().h2;
                sourceSpace.r = qualifiedPatch.MeasuredColorData.GetDensity().r;
                sourceSpace.v = qualifiedPatch.MeasuredColorData.GetDensity().v;
            }

            int zoneNum = qualifiedPatch.ZoneNumber;
            // Per-zone density targets read under densCond. For example, in Lab mode a measured c
            // of 0.78, a converted target c of 0.74 and j of 0.05 give diff1 = 0.78 - 0.74 + 0.05
            // = 0.09.
            double j = m_TarTol1.GetTarget(zoneNum, densCond);
            double j2 = m_TarTol2.GetTarget(zoneNum, densCond);
            double j3 = m_TarTol3.GetTarget(zoneNum, densCond);

            // calculate actual number (BD - GrayBalanceTarget)
            double diff1 = sourceSpace.c - target.c + j;
            double diff2 = sourceSpace.m - target.m + j2;
            double diff3 = sourceSpace.y - target.y + j3;
            var difference = new DENSITYSTRUCT_NS(diff1, diff2, diff3, 0, 0, 0, 0, 0, 0, 0, 0);
            // The dud collector receives the difference before the dud check, so duds are
            // collected there too. The eight trailing channels of the struct are set to 0.
            _densityCollectorCollectDuds.AddValue(qualifiedPatch.ZoneNumber, difference);

            // Duds produce no result values, but their difference is already in the dud collector.
            if (isDud)
            {
                return null;
            }

            m_densityCollector.AddValue(qualifiedPatch.ZoneNumber, difference);
            // The range is computed from the raw source and target densities, without the j
            // offsets that the differences carry.
            double range = m_ColorCalculator.CalculateGrayBalanceRange(sourceSpace.c, target.c, sourceSpace.m, target.m,
                                                                       sourceSpace.y, target.y);

            double deltaChValue = 0;
            if (!onlyDensityMeasurements)
            {
                deltaChValue = CalculateDeltaCh(qualifiedPatch.MeasuredColorData, qualifiedPatch.ZoneNumber,
                                                colorimetricMeasCond);
            }

            // The ND deviation is the target ND derived from the paper L and the patch's measured
            // L, minus the ND target read for zone 1 whatever the patch's zone. If the first step
            // throws, the value stays 0; if the subtraction throws, it keeps the unadjusted ND.
            double ndToleranceValue = 0;
            if (!onlyDensityMeasurements)
            {
                try
                {
                    var calculator = new DynamicG7();
                    ndToleranceValue = calculator.GetTargetNDFromTargetLValue(_paperL,
                                                                              qualifiedPatch.MeasuredColorData.GetLab()
                                                                                            .L);
                    ndToleranceValue -= _grayBalanceNDTarTol.GetTarget(1, colorimetricMeasCond);
                }
                catch (System.Exception)
                {
                    // nothing to do, the properties return nonsense values in this case, so
                    // ndToleranceValue will look weird when it is 0
                }
            }

            // CalculateDifference and EvaluateToleranceStatus rely on this layout: 0 is range, 1
            // to 3 are the c, m, y differences, 4 is weighted ΔCh and 5 is the ND deviation.
            return new double[] {range, difference.c, difference.m,
                                 difference.y,
                                 deltaChValue,
                                 ndToleranceValue
            };
        }

        /// <summary>
        /// Returns the stored array itself, so changes to its entries reach later calculations.
        /// </summary>
        public TarTol[] GetLabTarTols()
        {
            return _labTarTols;
        }

        /// <summary>
        /// Returns 0 unless exactly three Lab target/tolerances exist. Otherwise it hands the
        /// zone's a and b targets, the measured a and b and the tint percent to DynamicG7's
        /// weighted ΔCh calculation.
        /// </summary>
        private double CalculateDeltaCh(ColorData measuredColorData, int zoneNumber,
                                        DeviceMeasurementCondition coloriMeasCond)
        {
            if (_labTarTols == null || _labTarTols.Length != 3)
            {
                return 0;
            }

            return new DynamicG7().CalculateWeightedDeltaChValue(
                                                                 _labTarTols[1].GetTarget(zoneNumber, coloriMeasCond),
                                                                 _labTarTols[2].GetTarget(zoneNumber, coloriMeasCond),
                                                                 measuredColorData.GetLab().a,
                                                                 measuredColorData.GetLab().b, _tintPercent);
        }

        private double CalculateDeltaL(ColorData measuredColorData, int zoneNumber,
                                       DeviceMeasurementCondition coloriMeasCond)
        {
            if (_labTarTols == null || _labTarTols.Length != 3)
            {
                return 0;
            }

            return new DynamicG7().CalculateWeightedDeltaLValue(measuredColorData.GetLab().L,
                                                                _labTarTols[0].GetTarget(zoneNumber, coloriMeasCond),
                                                                _tintPercent);
        }

        /// <summary>
        /// Needs at least four values and returns an array of the same length. Index 0 and, when
        /// present, indices 4 and 5 pass through unchanged; any entries past index 5 stay 0.
        /// </summary>
        public override double[] CalculateDifference(double[] darrValues, TarTol tarTol, int iZoneNum)
        {
            if (darrValues == null)
            {
                throw new System.ArgumentNullException("darrValues");
            }

            if (darrValues.Length < 4)
            {
                throw new System.ArgumentException("Calulated values array for gray balance must have at least 4 values",
                                         "darrValues");
            }

            if (tarTol == null)
            {
                throw new System.ArgumentNullException("tarTol");
            }

            var retTols = new double[darrValues.Length];
            // Subtracts the density target that Calculate added. Continuing the example, 0.09 -
            // 0.05 gives 0.04. Here the target is read under the last patch's colorimetric
            // condition while Calculate read it under densCond, so the two cancel only when both
            // reads give the same target.
            retTols[1] = darrValues[1] - m_TarTol1.GetTarget(iZoneNum, ColorimetricWithAverageWeighting);
            retTols[2] = darrValues[2] - m_TarTol2.GetTarget(iZoneNum, ColorimetricWithAverageWeighting);
            retTols[3] = darrValues[3] - m_TarTol3.GetTarget(iZoneNum, ColorimetricWithAverageWeighting);
            if (darrValues.Length > 4)
            {
                retTols[4] = darrValues[4];
            }

            if (darrValues.Length > 5)
            {
                retTols[5] = darrValues[5];
            }

            retTols[0] = darrValues[0];
            return retTols;
        }

        /// <summary>
        /// Returns five statuses. Indices 1 to 3 are always Good, index 4 grades the ND deviation
        /// at input index 5, and index 0 grades the weighted ΔCh at input index 4. A DataError from
        /// either check is counted as Good.
        /// </summary>
        public override EToleranceStatus[] EvaluateToleranceStatus(double[] dDiffVal, TarTol tarTol, int iZoneNum)
        {
            if (dDiffVal == null)
            {
                throw new System.ArgumentNullException("dDiffVal");
            }

            if (tarTol == null)
            {
                throw new System.ArgumentNullException("tarTol");
            }

            if (dDiffVal.Length < 4)
            {
                throw new System.ArgumentException("dDiffVal array must be at least length of 4", "dDiffVal");
            }

            var retVal = new EToleranceStatus[5];

            retVal[1] = EToleranceStatus.Good;
            retVal[2] = EToleranceStatus.Good;
            retVal[3] = EToleranceStatus.Good;
            try
            {
                retVal[4] = EvaluateToleranceStatus(dDiffVal[5],
                                                    _grayBalanceNDTarTol.GetControlToleranceMax(
                                                                                                ColorimetricWithAverageWeighting),
                                                    _grayBalanceNDTarTol.GetControlToleranceMin(
                                                                                                ColorimetricWithAverageWeighting),
                                                    _grayBalanceNDTarTol.GetActionToleranceMax(
                                                                                               ColorimetricWithAverageWeighting),
                                                    _grayBalanceNDTarTol.GetActionToleranceMin(
                                                                                               ColorimetricWithAverageWeighting));
                if (retVal[4] == EToleranceStatus.DataError)
                {
                    retVal[4] = EToleranceStatus.Good;
                }
            }
            catch (System.Exception)
            {
                // Reached when the check above throws, including when dDiffVal has only four or
                // five entries and index 5 is missing. Then only a magnitude above 3 is marked
                // OutSide_Action; otherwise index 4 keeps the enum's default value.
                if (dDiffVal.Length > 5 && System.Math.Abs(dDiffVal[5]) > 3)
                {
                    retVal[4] = EToleranceStatus.OutSide_Action;
                }
            }

            try // NOTE: the weighted Delta Ch value is displayed in the 'L' column of the calc results
            {
                // Graded against the limits of the second weighted ΔCh target/tolerance, read
                // under the last patch's colorimetric condition.
                retVal[0] = EvaluateToleranceStatus(dDiffVal[4],
                                                    _wDeltaChTarTols[1].GetControlToleranceMax(
                                                                                               ColorimetricWithAverageWeighting),
                                                    _wDeltaChTarTols[1].GetControlToleranceMin(
                                                                                               ColorimetricWithAverageWeighting),
                                                    _wDeltaChTarTols[1].GetActionToleranceMax(
                                                                                              ColorimetricWithAverageWeighting),
                                                    _wDeltaChTarTols[1].GetActionToleranceMin(
                                                                                              ColorimetricWithAverageWeighting));
                if (retVal[0] == EToleranceStatus.DataError)
                {
                    retVal[0] = EToleranceStatus.Good;
                }
            }
            catch (System.Exception)
            {
                // Same fallback: the input needs at least five entries and a ΔCh magnitude above 3
                // to become OutSide_Action.
                if (dDiffVal.Length > 4 && System.Math.Abs(dDiffVal[4]) > 3)
                {
                    retVal[0] = EToleranceStatus.OutSide_Action;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the highest status by enum value, starting from DataErrorWithPaper. An empty
        /// array, or one whose statuses all rank at or below that value, yields DataErrorWithPaper;
        /// a null array throws.
        /// </summary>
        public override EToleranceStatus GetPrimaryToleranceStatus(EToleranceStatus[] toleranceStatuses)
        {
            EToleranceStatus retVal = EToleranceStatus.DataErrorWithPaper;
            foreach (var tol in toleranceStatuses)
            {
                if (tol > retVal)
                {
                    retVal = tol;
                }
            }

            return retVal;
        }
    }
}
