/*
 * Scores a scan on the assumption that the printed strip starts at the first expected patch, so
 * the lock patch index and sheet left edge are fixed at 0 and no search is done. The printed count
 * and the duds come from a single PatternEvaluator pass and feed both the logged message and the
 * returned PatternRecognitionResult.
 */
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Logging;
using ColorBar;

namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class LeftAlignmentPatternRecognition : IAlignmentEvaluator
    {
        private readonly PatternEvaluator _patternEvaluator;

        internal LeftAlignmentPatternRecognition(PatternEvaluator patternEvaluator)
        {
            _patternEvaluator = patternEvaluator;
        }

        public PatternRecognitionResult PerformRecognition(int taskIndex, JobSettings.ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, EIllumObs illumObs)
        {
            TimeTracer.ResetTime();
            try
            {
                var evaluatedPatches = _patternEvaluator.Evaluate(taskIndex, expectedPatches, scanData, 0, illumObs);
                var determineNumberOfPrintedPatches = _patternEvaluator.DetermineNumberOfPrintedPatches(evaluatedPatches);
                var determineNumberOfDuds = _patternEvaluator.DetermineNumberOfDuds(evaluatedPatches, determineNumberOfPrintedPatches);
                // numGood is taken before the printed count is clamped to the expected number of
                // patches.
                var numGood = determineNumberOfPrintedPatches - determineNumberOfDuds;
                determineNumberOfPrintedPatches = Math.Min(determineNumberOfPrintedPatches, expectedPatches.GetNumberPatches(taskIndex));

                var msg = string.Format("Left Alignment Detection determined Lock Patch Index: {0}, Num Printed Patches: {1}, Num Duds: {2}", 0, determineNumberOfPrintedPatches, determineNumberOfDuds);
                Console.WriteLine(msg);
                ATSIIScanLogger.LogEvent(msg);

                // Matching begins at index 0, so the last matched index is printed - 1: 30 printed
                // patches end at 29.
                return new PatternRecognitionResult(0, EAlignment.ePressRegistrationAlignmentLeft, 0, determineNumberOfPrintedPatches - 1,
                                                    determineNumberOfDuds, numGood, determineNumberOfPrintedPatches);
            }

            finally
            {
                // Runs even when evaluation throws.
                TimeTracer.Trace("Completed Left Alignment Evaluation ");
            }
        }
    }
}
