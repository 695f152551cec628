/*
 * Decides whether the solid-ink densities measured across the color bar sit, on average, above or
 * below their targets. For each ink, VerifyDensityMatchesTargetForInk reads that ink's zone
 * densities from the shared density collector holder. It subtracts the per-zone target from the
 * tar-tol wrapper and averages the signed differences. It then compares that average with a
 * tolerance scaled from the ink's running target. PerformCheck combines the per-ink verdicts: any
 * in-tolerance ink, or two inks off in opposite directions, yields Ok. It reports
 * LighterThanTarget or DarkerThanTarget only when every ink that erred agrees in direction.
 */
using System;
using System.Collections.Generic;
using ATSIICore.Density;
using ATSIICore.Util;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.AlignmentDetection
{
    public class AverageDensitiesMatchTargetsDetector : IColorbarAlignmentDetector
    {
        private readonly IJobInkWellsContainer _jobInkWellsContainer;
        private readonly IDensityCollectorHolder _densityCollectorHolder;
        private readonly ITarTolsWrapperContainer _tarTolsWrapperContainer;
        private readonly ColorbarAlignmentDetectorConstants _constants;

        public AverageDensitiesMatchTargetsDetector(IJobInkWellsContainer jobInkWellsContainer, IDensityCollectorHolder densityCollectorHolder, ITarTolsWrapperContainer tarTolsWrapperContainer, ColorbarAlignmentDetectorConstants constants)
        {
            _jobInkWellsContainer = jobInkWellsContainer;
            _densityCollectorHolder = densityCollectorHolder;
            _tarTolsWrapperContainer = tarTolsWrapperContainer;
            _constants = constants;
        }

        /// <summary>
        /// Per-ink verdict. Only TooLight and TooDark count as errors. PerformCheck skips
        /// Inconclusive inks, and NotSet means no erroring ink has been seen yet.
        /// </summary>
        private enum EDensityToTargetStatus
        {
            NotSet,
            Ok,
            TooLight,
            TooDark,
            Inconclusive
        }

        public EColorbarAlignmentStatus PerformCheck(List<TPatchSignature> solidInkTPatchSignatures)
        {
            ATSIIScanLogger.LogEvent("Performing Density To Target Misalignment Check");
            // Remembers the direction of the first erroring ink so later errors can be compared
            // against it.
            EDensityToTargetStatus densityStatus = EDensityToTargetStatus.NotSet;
            
            foreach (TPatchSignature patchSignature in solidInkTPatchSignatures)
            {
                EDensityToTargetStatus individualStatus = VerifyDensityMatchesTargetForInk(patchSignature);
                if (IsError(individualStatus))
                {
                    if (densityStatus == EDensityToTargetStatus.NotSet)
                    {
                        densityStatus = individualStatus;
                    }
                    else if (densityStatus != individualStatus)
                    {
                        return EColorbarAlignmentStatus.Ok;  //Opposite direction (light then dark)
                    }
                }
                // A single in-tolerance ink ends the whole check with Ok, even after earlier
                // errors. If every ink is Inconclusive, densityStatus stays NotSet and the final
                // return gives Ok.
                if (individualStatus == EDensityToTargetStatus.Ok)
                {
                    return EColorbarAlignmentStatus.Ok;
                }
            }
            
            if (densityStatus == EDensityToTargetStatus.TooLight)
            {
                return EColorbarAlignmentStatus.LighterThanTarget;
            }

            if (densityStatus == EDensityToTargetStatus.TooDark)
            {
                return EColorbarAlignmentStatus.DarkerThanTarget;
            }

            return EColorbarAlignmentStatus.Ok;
        }

        private EDensityToTargetStatus VerifyDensityMatchesTargetForInk(TPatchSignature patchSignature)
        {
            // With no density data collected for this signature, there is nothing to judge.
            if (!_densityCollectorHolder.ContainsKey(patchSignature))
            {
                return EDensityToTargetStatus.Inconclusive;
            }
            DensityCollector densities = _densityCollectorHolder[patchSignature];
            List<int> zones = densities.GetZoneList();
            int numberZones = zones.Count;
            // Zero or one zone is not enough to judge. This also keeps the division below from
            // running with a zone count of 0.
            if (numberZones <= 1)
            {
                return EDensityToTargetStatus.Inconclusive;   //passes through fine
            }
            
            // The collector's dominant response is used for every zone of this ink, so all
            // differences are on the same response.
            EDensityResponse densityResponseToUse = densities.DominantResponse;
            var density = _jobInkWellsContainer.JobInkWells.GetInk(patchSignature.IInkWell1);
            // The ink in the signature's first ink well supplies the name used to look up its
            // solid-tone target and tolerance.
            ATSIICore.TargetTolerance.TarTol tarTol = _tarTolsWrapperContainer.GetTarTolsWrapper().GetTarTol(density.InkUniqueName, ATSIICore.EAttributeType.SolidTone);

            double totalDifferenceAcrossAllPatches = 0.0;
            for (int i = 0; i < numberZones; i++)
            {
                // Differences are signed, so zones above and below target cancel in the sum.
                totalDifferenceAcrossAllPatches += GetMeasuredToTargetDifference(densities, tarTol, zones, i, densityResponseToUse);
            }

            double averageDifferenceAcrossAllPatches = totalDifferenceAcrossAllPatches / numberZones;
            double targetDensity = tarTol.GetRunningToNumbersTarget(DeviceMeasurementCondition.Running);
            // The tolerance is a fraction of the running target. Example: the default 0.25 times a
            // target of 1.40 gives 0.35.
            double toleranceInMeasurementUnits = _constants.AverageDensityToTargetTolerancePercentage * targetDensity;

            ATSIIScanLogger.LogEvent("Ink Unit:  " + patchSignature.IInkWell1);
            ATSIIScanLogger.LogEvent("Average Difference is:  " + averageDifferenceAcrossAllPatches);
            ATSIIScanLogger.LogEvent("Target tolerance is:  " + toleranceInMeasurementUnits);

            // Positive averages mean measured is denser than target. With a tolerance of 0.35, an
            // average of +0.40 gives TooDark, -0.40 gives TooLight, and 0.20 gives Ok.
            if (Math.Abs(averageDifferenceAcrossAllPatches) > toleranceInMeasurementUnits)
            {
                if (averageDifferenceAcrossAllPatches > 0)
                {
                    return EDensityToTargetStatus.TooDark;
                }
                return EDensityToTargetStatus.TooLight;
            }

            return EDensityToTargetStatus.Ok;
        }

        /// <summary>
        /// Returns measured minus target for the zone at zoneIndex. Measured density uses the given
        /// dominant response, and target is the tar-tol's per-zone running target.
        /// </summary>
        private static double GetMeasuredToTargetDifference(DensityCollector densityCollector, ATSIICore.TargetTolerance.TarTol tarTol, IList<int> zones, int zoneIndex, EDensityResponse dominantResponse)
        {
            double actual = ColorCalculator.GetDominantDensity(densityCollector.GetValue(zones[zoneIndex]), dominantResponse);
            double target = tarTol.GetTarget(zones[zoneIndex], DeviceMeasurementCondition.Running);
            return actual - target;
        }

        private static bool IsError(EDensityToTargetStatus status)
        {
            return status == EDensityToTargetStatus.TooDark ||
                   status == EDensityToTargetStatus.TooLight;
        }
    }
}
