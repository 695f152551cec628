/*
 * For each solid ink, averages the per-zone difference between measured dominant density and that
 * zone's density target. The ink is called too dark or too light when the average strays beyond a
 * fraction of the ink's running target. PerformCheck folds the per-ink verdicts into one alignment
 * status: any ink within tolerance, or two inks erring in opposite directions, gives Ok, and only
 * agreeing errors yield LighterThanTarget or DarkerThanTarget. Inks with no density collector or
 * fewer than two zones are Inconclusive and skipped.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Density;
using ATSIICore.TargetTolerance;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
  //Used to check whether the average density across the colorbar matches the target for density, to determine if the colorbars are too light, or too dark, then assume that the colorbars are misaligned
  public class AverageDensitiesMatchTargetsDetector : IColorbarAlignmentDetector
  {
    /// <summary>
    /// NotSet is only the starting value of the combined result in PerformCheck; Inconclusive inks
    /// leave that result untouched.
    /// </summary>
    private enum EDensityToTargetStatus
    {
      NotSet,
      Ok,
      TooLight,
      TooDark,
      Inconclusive
    }
    
    private readonly IJobInkWellsContainer jobInkWellsContainer;
    private readonly IDensityCollectorHolder densityCollectorHolder;
    private readonly ITarTolsWrapperContainer tarTolsWrapperContainer;
    private readonly ColorbarAlignmentDetectorConstants constants;

    public AverageDensitiesMatchTargetsDetector(IJobInkWellsContainer jobInkWellsContainer, IDensityCollectorHolder densityCollectorHolder, ITarTolsWrapperContainer tarTolsWrapperContainer, ColorbarAlignmentDetectorConstants constants)
    {
      this.jobInkWellsContainer = jobInkWellsContainer;
      this.densityCollectorHolder = densityCollectorHolder;
      this.tarTolsWrapperContainer = tarTolsWrapperContainer;
      this.constants = constants;
    }

    public EColorbarAlignmentStatus PerformCheck(List<ColorBar.TPatchSignature> solidInkTPatchSignatures)
    {
      ATSIIScanLogger.LogEvent("Performing Density To Target Misalignment Check");

      EDensityToTargetStatus finalStatus = EDensityToTargetStatus.NotSet;
      foreach (ColorBar.TPatchSignature patchSignature in solidInkTPatchSignatures)
      {
        EDensityToTargetStatus checkStatus = VerifyDensityMatchesTargetForInk(patchSignature);

        // The first error seen fixes the direction; a later ink with the opposite error means the
        // inks disagree, so no misalignment is reported.
        if (IsError(checkStatus))
        {
          if (finalStatus == EDensityToTargetStatus.NotSet)
            finalStatus = checkStatus;
          else if (finalStatus != checkStatus)//Different inks not consistent
            return EColorbarAlignmentStatus.Ok;
        }
        // One ink within tolerance is enough to return Ok, even after earlier inks erred. If every
        // ink is Inconclusive, finalStatus stays NotSet and the method ends in Ok.
        if (checkStatus == EDensityToTargetStatus.Ok)
          return EColorbarAlignmentStatus.Ok;  
      }
      
      if (finalStatus == EDensityToTargetStatus.TooLight)
        return EColorbarAlignmentStatus.LighterThanTarget;
      if (finalStatus == EDensityToTargetStatus.TooDark)
        return EColorbarAlignmentStatus.DarkerThanTarget;
      return EColorbarAlignmentStatus.Ok;
    }

    private EDensityToTargetStatus VerifyDensityMatchesTargetForInk(ColorBar.TPatchSignature patchSignature)
    {
      if (!densityCollectorHolder.ContainsKey(patchSignature))
        return EDensityToTargetStatus.Inconclusive;

      DensityCollector densityCollector = densityCollectorHolder[patchSignature];

      List<int> zoneList = densityCollector.GetZoneList();
      int zoneCount = zoneList.Count;
      // Zero or one zone counts as too little data; this also keeps the division by zoneCount
      // below from dividing by zero.
      if (zoneCount <= 1)
        return EDensityToTargetStatus.Inconclusive;

      EDensityResponse dominantResponse = densityCollector.DominantResponse;
      TarTol tarTol = tarTolsWrapperContainer.GetTarTolsWrapper().GetTarTol(jobInkWellsContainer.JobInkWells.GetInk(patchSignature.IInkWell1).InkUniqueName, EAttributeType.Density);
      double differenceTotal = 0;
      for (int zoneIndex = 0; zoneIndex < zoneCount; ++zoneIndex)
      {
        differenceTotal += GetMeasuredToTargetDifference(densityCollector, tarTol, zoneList, zoneIndex, dominantResponse);
      }
      // Example: differences of +0.10, +0.20 and +0.30 over three zones total 0.60, giving an
      // average of 0.20.
      double measuredToTargetAverage = differenceTotal / zoneCount;
      double densityTarget = tarTol.RunningToNumbersTarget;
      // The tolerance scales with the ink's running target, not the per-zone targets. With the
      // default 0.25 and a target of 1.40 it is 0.35, so an average of 0.20 is Ok and 0.40 is
      // TooDark.
      double densityTolerance = constants.AverageDensityToTargetTolerancePercentage * densityTarget;

      ATSIIScanLogger.LogEvent("Ink Unit:  " + patchSignature.IInkWell1);
      ATSIIScanLogger.LogEvent("Average Difference is:  " + measuredToTargetAverage);
      ATSIIScanLogger.LogEvent("Target tolerance is:  " + densityTolerance);

      if (Math.Abs(measuredToTargetAverage) > densityTolerance)
      {
        // A positive average means measured density sits above target, which is read as darker.
        if (measuredToTargetAverage > 0)
          return EDensityToTargetStatus.TooDark;
        return EDensityToTargetStatus.TooLight;
      }
      return EDensityToTargetStatus.Ok;
    }

    /// <summary>
    /// Positive when the zone's dominant density exceeds that zone's own target.
    /// </summary>
    private static double GetMeasuredToTargetDifference(DensityCollector densityCollector, TarTol tarTol, IList<int> zones, int zoneIndex, EDensityResponse dominantResponse)
    {
      double measuredDensityForZone = ColorCalculator.GetDominantDensity(densityCollector.GetValue(zones[zoneIndex]), dominantResponse);
      double targetDensityForZone = tarTol.GetTarget(zones[zoneIndex]);
      return measuredDensityForZone - targetDensityForZone;
    }

    private static bool IsError(EDensityToTargetStatus status)
    {
      return status == EDensityToTargetStatus.TooDark || status == EDensityToTargetStatus.TooLight;
    }
  }
}
