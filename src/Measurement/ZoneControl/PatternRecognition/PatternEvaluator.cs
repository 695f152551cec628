/*
 * Scores scanned patches against the job's expected patches. Evaluate lines up each scan entry
 * with an expected patch index counted from a trial lock patch index, and flags it as a dud or
 * not. The counting helpers read those flags to report duds and the number of patches before the
 * trailing run of duds. TrimGarbageFromEndOfScannedData is a separate pre-pass that drops a run of
 * readings near the last one from the end of a scan. Color tolerances are read once from the
 * tolerance source in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using ATSII.Measurement.ZoneControl.DudDetection;
using ATSII.Measurement.ZoneControl.JobSettings;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class PatternEvaluator
    {
        private readonly DudDetector _dudDetector;
        private readonly double _defaultHueTolerance;
        private readonly double _defaultChromaTolerance;
        private readonly double _defaultLightnessTolerance;
        private readonly double _maxEndOfExactScanDeltaE;
        private readonly double _deltaEThreshold;

        internal PatternEvaluator(DudDetector dudDetector, ATSIICore.Util.IRecognitionColorTolerances recognitionColorTolerances)
        {
            _dudDetector = dudDetector;
            _defaultHueTolerance = recognitionColorTolerances.GetHueTolerance();
            _defaultChromaTolerance = recognitionColorTolerances.GetAChromaTolerance();
            _defaultLightnessTolerance = recognitionColorTolerances.GetLTolerance();
            _maxEndOfExactScanDeltaE = recognitionColorTolerances.GetMaxEndOfExactScanDeltaE();
            _deltaEThreshold = recognitionColorTolerances.GetExactDudDetectionMaxDeltaE();
        }

        public IList<EvaluatedPatch> Evaluate(int taskIndex, ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, int currentlockPatchIndex, EIllumObs illumObs)
        {
            // The whole-colorbar flags are computed once per call, not once per patch.
            bool isEntireColorbarMonoChromatic = DudDetector.IsColorbarMonoChromatic();
            bool isEntireColorbarAChromatic = DudDetector.IsColorbarAChromatic();
            List<EvaluatedPatch> evaluatedPatches = new List<EvaluatedPatch>();

            int patchIndex = currentlockPatchIndex;
            for (int scanIndex = 0; scanIndex < scanData.Count; ++scanIndex)
            {
                // Undefined positions are marked as duds and unprinted ones as not duds, without
                // looking at the measurement. patchIndex still advances, so with lock index 5 scan
                // entry 0 pairs with patch 5 and entry 1 with patch 6.
                if (!expectedPatches.IsPatchDefined(taskIndex, patchIndex))
                {
                    evaluatedPatches.Add(new EvaluatedPatch(scanIndex, true, patchIndex));
                    patchIndex++;
                    continue;
                }

                if (!expectedPatches.IsPatchPrinted(taskIndex, patchIndex))
                {
                    evaluatedPatches.Add(new EvaluatedPatch(scanIndex, false, patchIndex));
                    patchIndex++;
                    continue;
                }

                bool isDud = IsDud(scanData[scanIndex],
                                   expectedPatches.GetExpectedColorDataFor(taskIndex, patchIndex),
                                   expectedPatches.GetPatchTypeFor(taskIndex, patchIndex),
                                   isEntireColorbarMonoChromatic,
                                   isEntireColorbarAChromatic,
                                   illumObs);

                evaluatedPatches.Add(new EvaluatedPatch(scanIndex, isDud, patchIndex));
                patchIndex++;
            }

            return evaluatedPatches;
        }

        /// <summary>
        /// Counts duds among the first numberRecognizedPatches entries; a count larger than the
        /// list makes the indexer throw.
        /// </summary>
        public int DetermineNumberOfDuds(IList<EvaluatedPatch> evaluatedPatches, int numberRecognizedPatches)
        {
            int numberDuds = 0;
            for (int i = 0; i < numberRecognizedPatches; i++)
            {
                if (evaluatedPatches[i].IsDud)
                {
                    numberDuds++;
                }
            }
            return numberDuds;
        }

        /// <summary>
        /// Drops the trailing run of duds: flags good, dud, good, dud, dud give 3, and an all-dud
        /// or empty list gives 0.
        /// </summary>
        public int DetermineNumberOfPrintedPatches(ICollection<EvaluatedPatch> evaluatedMeasuredPatches)
        {
            int numPrintedPatches = evaluatedMeasuredPatches.Count;

            foreach (EvaluatedPatch evaluatedPatch in evaluatedMeasuredPatches.Reverse())
            {
                if (!IsDud(evaluatedPatch))
                {
                    break;
                }

                numPrintedPatches--;
            }

            return numPrintedPatches;
        }

        private bool IsDud(TExactPatchMeasurement exactPatchMeasurement, ATSIICore.ColorData expectedColorData,
                           ColorBar.EPatchType expectedPatchType, bool isEntireColorbarMonoChromatic, bool allAChromatic, EIllumObs illumObs)
        {
            // The tolerances are copied into locals so that the by-ref adjustment for the patch
            // type never changes the defaults used for the next patch.
            double hueTolerance = _defaultHueTolerance;
            double chromaTolerance = _defaultChromaTolerance;
            double lightnessTolerance = _defaultLightnessTolerance;

            // Grid separators are never duds.
            if (expectedPatchType == ColorBar.EPatchType.GridSeparator)
            {
                return false;
            }

            _dudDetector.AdjustColorTolerancesForPatchType(ref chromaTolerance, ref hueTolerance, expectedPatchType);
            return _dudDetector.IsDud(expectedColorData, exactPatchMeasurement.PrimaryReflectances, expectedPatchType,
                                      chromaTolerance, hueTolerance, lightnessTolerance,
                                      isEntireColorbarMonoChromatic, allAChromatic, true, illumObs, _deltaEThreshold);
        }

        private static bool IsDud(EvaluatedPatch evaluatedPatch)
        {
            return evaluatedPatch.IsDud;
        }

        /// <summary>
        /// Needs at least one entry, because an empty list makes the index -1 and throws. Each
        /// earlier entry is compared with the last entry, not with its neighbour, using DE94 with
        /// unit weights, and counting stops at the first one beyond the tolerance. With 10 entries
        /// where 8 and 7 are within tolerance of 9 and 6 is not, the count is 3 and a new list of
        /// entries 0 to 6 comes back.
        /// </summary>
        public IList<TExactPatchMeasurement> TrimGarbageFromEndOfScannedData(IList<TExactPatchMeasurement> scanData, EIllumObs illumObs)
        {
            int trailingCount = 1;
            int lastPatchIndex = scanData.Count - 1;
            CIELCHCOORD lastPatchLCh = GetLCh(scanData[lastPatchIndex], illumObs);

            for (int scanIndex = lastPatchIndex - 1; 0 <= scanIndex; scanIndex--)
            {
                CIELCHCOORD patchLCh = GetLCh(scanData[scanIndex], illumObs);
                double deltaE = ColorLib.LChToDE94(ref lastPatchLCh, ref patchLCh, 1.0, 1.0);

                if (deltaE > _maxEndOfExactScanDeltaE)
                {
                    break;
                }

                trailingCount++;
            }

            ATSIIScanLogger.LogEvent(string.Format("Detected {0} garbage regions at trailing end of scan", trailingCount));
            // The count starts at 1 for the last entry itself, so trimming needs at least two
            // earlier readings that match it.
            if (3 <= trailingCount)
            {
                ATSIIScanLogger.LogEvent(string.Format("Removed {0} detected garbage regions at trailing end of scan", trailingCount));
                // The copy comes before GetRange, so the caller's list is not modified; when
                // nothing is trimmed the same instance is returned.
                return new List<TExactPatchMeasurement>(scanData).GetRange(0, scanData.Count - trailingCount); // trim the garbage from the list
            }

            return scanData; // not enough garbage at end of scan
        }

        private static CIELCHCOORD GetLCh(TExactPatchMeasurement scannedPatch, EIllumObs illumObs)
        {
            return ColorLib.ReflToCIELCh(scannedPatch.PrimaryReflectances, illumObs);
        }
    }
}
