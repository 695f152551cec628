/*
 * For each solid ink, compares the average dominant density of the first and last few zones of its
 * colorbar. When the gap exceeds a fraction of the ink's running density target, the lighter edge
 * is blamed. Edge sizes are fractions of the zone count taken from the constants. PerformCheck
 * merges per-ink verdicts like the average-to-target detector: any consistent ink, or inks blaming
 * different edges, gives Ok, and only agreeing problems yield LeadingProblem or TrailingProblem.
 * Inks without a density collector or with fewer than two zones are Inconclusive and skipped.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Density;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
  //Used to check whether the edges of the colorbar are consistent with each other, or if target densities are inconsistent.
  public class ConsistentDensityOnColorbarEdgesDetector : IColorbarAlignmentDetector
  {
    private enum EConsistentDensityStatus
    {
      NotSet,
      Ok,
      LeadingProblem,
      TrailingProblem,
      Inconclusive
    }

    private readonly IJobInkWellsContainer jobInkWellsContainer;
    private readonly IDensityCollectorHolder densityCollectorHolder;
    private readonly ITarTolsWrapperContainer tarTolsWrapperContainer;
    private readonly ColorbarAlignmentDetectorConstants constants;

    public ConsistentDensityOnColorbarEdgesDetector(IJobInkWellsContainer jobInkWellsContainer, IDensityCollectorHolder densityCollectorHolder, ITarTolsWrapperContainer tarTolsWrapperContainer, ColorbarAlignmentDetectorConstants constants)
    {
      this.jobInkWellsContainer = jobInkWellsContainer;
      this.densityCollectorHolder = densityCollectorHolder;
      this.tarTolsWrapperContainer = tarTolsWrapperContainer;
      this.constants = constants;
    }

    public EColorbarAlignmentStatus PerformCheck(List<ColorBar.TPatchSignature> solidInkTPatchSignatures)
    {
      ATSIIScanLogger.LogEvent("Performing Consistent Density on Edges Misalignment Check");

      EConsistentDensityStatus finalStatus = EConsistentDensityStatus.NotSet;
      foreach (ColorBar.TPatchSignature patchSignature in solidInkTPatchSignatures)
      {
        EConsistentDensityStatus checkStatus = VerifyConsistentDensityForInk(patchSignature);

        // The first edge problem found sets the direction; a different problem from another ink
        // returns Ok because the inks are not consistent.
        if (IsError(checkStatus))
        {
          if (finalStatus == EConsistentDensityStatus.NotSet)
            finalStatus = checkStatus;
          else if (finalStatus != checkStatus)
            return EColorbarAlignmentStatus.Ok;
        }
        // A consistent ink returns Ok at once, regardless of problems already recorded.
        if (checkStatus == EConsistentDensityStatus.Ok)
          return EColorbarAlignmentStatus.Ok;
      }

      if (finalStatus == EConsistentDensityStatus.LeadingProblem)
        return EColorbarAlignmentStatus.LeadingProblem;
      if (finalStatus == EConsistentDensityStatus.TrailingProblem)
        return EColorbarAlignmentStatus.TrailingProblem;
      return EColorbarAlignmentStatus.Ok;
    }

    private EConsistentDensityStatus VerifyConsistentDensityForInk(ColorBar.TPatchSignature patchSignature)
    {
      if (!densityCollectorHolder.ContainsKey(patchSignature))
        return EConsistentDensityStatus.Inconclusive;

      DensityCollector densityCollector = densityCollectorHolder[patchSignature];

      List<int> zoneList = densityCollector.GetZoneList();
      int zoneCount = zoneList.Count;
      // At least two zones are required, so the one-zone minimum edges below are separate zones.
      if (zoneCount <= 1)
        return EConsistentDensityStatus.Inconclusive;

      // The cast truncates toward zero and Max keeps at least one zone: 25 zones at 0.1 give 2.5,
      // so 2; 5 zones give 0.5, so 0, raised to 1.
      int leadingEdgePatchCount = Math.Max((int)(zoneCount * constants.PercentageColorbarThatAreLeadingEdgePatches), 1);
      double averageDensityOfLeadingEdges = GetAverageDensity(densityCollector, zoneList, 0, leadingEdgePatchCount);

      int trailingEdgePatchCount = Math.Max((int)(zoneCount * constants.PercentageColorbarThatAreTrailingEdgePatches), 1);
      // The trailing edge is the last trailingEdgePatchCount entries of the zone list: with 25
      // zones and a count of 2 it starts at index 23 and covers indices 23 and 24.
      double averageDensityOfTrailingEdges = GetAverageDensity(densityCollector, zoneList, zoneCount - trailingEdgePatchCount, trailingEdgePatchCount);

      double inkDensityTarget = GetDensityTarget(patchSignature);
      double densityTolerancePercent = constants.ConsistentDensityTolerancePercentage;

      ATSIIScanLogger.LogEvent("Ink Unit:  " + patchSignature.IInkWell1);
      ATSIIScanLogger.LogEvent("Average Density Leading:  " + averageDensityOfLeadingEdges);
      ATSIIScanLogger.LogEvent("Average Density Trailing:  " + averageDensityOfTrailingEdges);
      ATSIIScanLogger.LogEvent("Allowable Difference:  " + densityTolerancePercent * inkDensityTarget);

      // Example: a target of 1.40 with the default 0.25 allows 0.35; a leading average of 1.50
      // against a trailing 1.10 differs by 0.40, so the ink is flagged.
      if (Math.Abs(averageDensityOfLeadingEdges - averageDensityOfTrailingEdges) > densityTolerancePercent * inkDensityTarget)
      {
        // The edge with the lower average is reported, so a denser leading edge means a
        // TrailingProblem.
        if (averageDensityOfLeadingEdges > averageDensityOfTrailingEdges)
          return EConsistentDensityStatus.TrailingProblem;
        return EConsistentDensityStatus.LeadingProblem;
      }

      return EConsistentDensityStatus.Ok;
    }

    /// <summary>
    /// Averages dominant density over numberZones consecutive entries of the zone list starting at
    /// zoneBeginIndex; callers pass at least one zone, so the count is never zero.
    /// </summary>
    private static double GetAverageDensity(DensityCollector densityCollector, IList<int> zones, int zoneBeginIndex, int numberZones)
    {
      List<double> measuredDensitiesForZones = new List<double>(numberZones);
      EDensityResponse dominantResponse = densityCollector.DominantResponse;
      for (int zoneIndex = zoneBeginIndex; zoneIndex < zoneBeginIndex + numberZones; ++zoneIndex)
        measuredDensitiesForZones.Add(ColorCalculator.GetDominantDensity(densityCollector.GetValue(zones[zoneIndex]), dominantResponse));

      double runningTotal = 0;
      foreach (var measuredDensity in measuredDensitiesForZones)
        runningTotal += measuredDensity;

      return runningTotal / measuredDensitiesForZones.Count;
    }

    private static bool IsError(EConsistentDensityStatus status)
    {
      return status == EConsistentDensityStatus.LeadingProblem || status == EConsistentDensityStatus.TrailingProblem;
    }

    private double GetDensityTarget(ColorBar.TPatchSignature patchSignature)
    {
      return tarTolsWrapperContainer.GetTarTolsWrapper().GetTarTol(jobInkWellsContainer.JobInkWells.GetInk(patchSignature.IInkWell1).InkUniqueName, EAttributeType.Density).RunningToNumbersTarget;
    }
  }
}
