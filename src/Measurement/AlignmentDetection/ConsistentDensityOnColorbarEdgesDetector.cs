/*
 * Checks whether each solid ink prints evenly from the leading edge to the trailing edge of the
 * color bar. For one ink, VerifyConsistentDensityForInk averages the densities of the first few
 * zones and of the last few zones, as given by the collector's zone list order. It flags the
 * lighter edge when the gap exceeds a fraction of the ink's running target. PerformCheck combines
 * the per-ink verdicts in the same way as the target-density check. Any consistent ink, or two
 * inks faulting opposite edges, yields Ok. LeadingProblem or TrailingProblem is reported only when
 * every erroring ink points to the same edge.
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
    public class ConsistentDensityOnColorbarEdgesDetector : IColorbarAlignmentDetector
    {
        private readonly IJobInkWellsContainer _jobInkWellsContainer;
        private readonly IDensityCollectorHolder _densityCollectorHolder;
        private readonly ITarTolsWrapperContainer _tarTolsWrapperContainer;
        private readonly ColorbarAlignmentDetectorConstants _constants;

        public ConsistentDensityOnColorbarEdgesDetector(IJobInkWellsContainer jobInkWellsContainer, IDensityCollectorHolder densityCollectorHolder, ITarTolsWrapperContainer tarTolsWrapperContainer, ColorbarAlignmentDetectorConstants constants)
        {
            _jobInkWellsContainer = jobInkWellsContainer;
            _densityCollectorHolder = densityCollectorHolder;
            _tarTolsWrapperContainer = tarTolsWrapperContainer;
            _constants = constants;
        }

        /// <summary>
        /// Per-ink verdict. Only LeadingProblem and TrailingProblem count as errors, and
        /// Inconclusive inks are skipped by PerformCheck.
        /// </summary>
        private enum EConsistentDensityStatus
        {
            NotSet,
            Ok,
            LeadingProblem,
            TrailingProblem,
            Inconclusive
        }

        public EColorbarAlignmentStatus PerformCheck(List<TPatchSignature> solidInkTPatchSignatures)
        {
            ATSIIScanLogger.LogEvent("Performing Consistent Density on Edges Misalignment Check");
            EConsistentDensityStatus densityStatus = EConsistentDensityStatus.NotSet;
            
            foreach (TPatchSignature patchSignature in solidInkTPatchSignatures)
            {
                EConsistentDensityStatus individualStatus = VerifyConsistentDensityForInk(patchSignature);
                if (IsError(individualStatus))
                {
                    if (densityStatus == EConsistentDensityStatus.NotSet)
                    {
                        densityStatus = individualStatus;
                    }
                    else if (densityStatus != individualStatus)
                    {
                        return EColorbarAlignmentStatus.Ok;  //Opposite direction (leading then trailing)
                    }
                }
                // One consistent ink ends the check with Ok. If all inks are Inconclusive, the
                // status stays NotSet and falls through to Ok.
                if (individualStatus == EConsistentDensityStatus.Ok)
                {
                    return EColorbarAlignmentStatus.Ok;
                }
            }
            
            if (densityStatus == EConsistentDensityStatus.LeadingProblem)
            {
                return EColorbarAlignmentStatus.LeadingProblem;
            }

            if (densityStatus == EConsistentDensityStatus.TrailingProblem)
            {
                return EColorbarAlignmentStatus.TrailingProblem;
            }

            return EColorbarAlignmentStatus.Ok;
        }

        private EConsistentDensityStatus VerifyConsistentDensityForInk(TPatchSignature patchSignature)
        {
            if (!_densityCollectorHolder.ContainsKey(patchSignature))
            {
                return EConsistentDensityStatus.Inconclusive;
            }
            DensityCollector densities = _densityCollectorHolder[patchSignature];
            List<int> zones = densities.GetZoneList();
            int numberZones = zones.Count;
            // Fewer than two zones cannot give separate leading and trailing windows.
            if (numberZones <= 1)
            {
                return EConsistentDensityStatus.Inconclusive;   //passes through fine
            }
            
            // The cast truncates, and Math.Max keeps at least one zone. Example: 20 zones times
            // 0.1 gives 2 leading zones (indices 0 and 1). 5 zones times 0.1 gives 0.5, truncated
            // to 0, then raised to 1.
            int numberPatchesForLeading = Math.Max((int)(numberZones * _constants.PercentageColorbarThatAreLeadingEdgePatches), 1);
            double averageLeadingDensity = GetAverageDensity(densities, zones, 0, numberPatchesForLeading);

            int numberPatchesForTrailing = Math.Max((int)(numberZones * _constants.PercentageColorbarThatAreTrailingEdgePatches), 1);
            // The trailing window ends at the last zone. Example: 20 zones with 2 trailing zones
            // starts at index 18 and covers indices 18 and 19.
            double averageTrailingDensity = GetAverageDensity(densities, zones, numberZones - numberPatchesForTrailing, numberPatchesForTrailing);

            double targetOfInk = GetDensityTarget(patchSignature);
            // This is a fraction, not a density. It becomes a density only when multiplied by the
            // ink's target below.
            double toleranceInDensity = _constants.ConsistentDensityTolerancePercentage;

            ATSIIScanLogger.LogEvent("Ink Unit:  " + patchSignature.IInkWell1);
            ATSIIScanLogger.LogEvent("Average Density Leading:  " + averageLeadingDensity);
            ATSIIScanLogger.LogEvent("Average Density Trailing:  " + averageTrailingDensity);
            ATSIIScanLogger.LogEvent("Allowable Difference:  " + toleranceInDensity * targetOfInk);

            // Example: a target of 1.40 with a fraction of 0.25 allows a gap of 0.35. Leading 1.50
            // and trailing 1.10 differ by 0.40, so the denser leading edge makes the trailing edge
            // the reported problem.
            if (Math.Abs(averageLeadingDensity - averageTrailingDensity) > toleranceInDensity * targetOfInk)
            {
                if (averageLeadingDensity > averageTrailingDensity)
                {
                    return EConsistentDensityStatus.TrailingProblem;
                }
                return EConsistentDensityStatus.LeadingProblem;
            }

            return EConsistentDensityStatus.Ok;
        }

        /// <summary>
        /// Averages the dominant-response density of numberZones consecutive entries of the zone
        /// list, starting at zoneBeginIndex. Both callers pass a count of at least 1, so the final
        /// division never divides by zero.
        /// </summary>
        private static double GetAverageDensity(DensityCollector densityCollector, IList<int> zones, int zoneBeginIndex, int numberZones)
        {
            List<double> densities = new List<double>(numberZones);
            EDensityResponse densityResponsesToUseForDensity = densityCollector.DominantResponse;
            for (int i = zoneBeginIndex; i < zoneBeginIndex + numberZones; i++)
            {
                densities.Add(ColorCalculator.GetDominantDensity(densityCollector.GetValue(zones[i]), densityResponsesToUseForDensity));
            }

            double total = 0.0;
            foreach (double density in densities)
            {
                total += density;
            }

            return total / densities.Count;
        }

        private static bool IsError(EConsistentDensityStatus status)
        {
            return status == EConsistentDensityStatus.LeadingProblem ||
                   status == EConsistentDensityStatus.TrailingProblem;
        }

        /// <summary>
        /// Looks up the solid-tone tar-tol for the ink in the signature's first ink well and
        /// returns its running target. That target scales the allowed edge gap.
        /// </summary>
        private double GetDensityTarget(TPatchSignature patchSignature)
        {
            var density = _jobInkWellsContainer.JobInkWells.GetInk(patchSignature.IInkWell1);
            return _tarTolsWrapperContainer.GetTarTolsWrapper().
                GetTarTol(density.InkUniqueName, ATSIICore.EAttributeType.SolidTone).GetRunningToNumbersTarget(DeviceMeasurementCondition.Running);
        }
    }
}
