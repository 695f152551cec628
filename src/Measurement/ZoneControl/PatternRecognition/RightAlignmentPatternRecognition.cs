/*
 * Recognizes a colorbar scan on the assumption that it is right-aligned. It searches trial lock
 * patch indices for the one whose evaluation gives the fewest duds, then evaluates again at that
 * index. The result's counts cover the patches before the trailing run of duds. All evaluation and
 * counting goes through the shared PatternEvaluator.
 */
using System;
using System.Collections.Generic;
using ATSII.Measurement.ZoneControl.JobSettings;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class RightAlignmentPatternRecognition : IAlignmentEvaluator
    {
        private readonly PatternEvaluator _patternEvaluator;

        // size to extend past the last patch of a badly recognized colorbar to still look to see if the colorbar is a valid colorbar
        private const double AllowedEndOfScanExtraMM = 130.0;

        internal RightAlignmentPatternRecognition(PatternEvaluator patternEvaluator)
        {
            _patternEvaluator = patternEvaluator;
        }

        public PatternRecognitionResult PerformRecognition(int taskIndex, ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, EIllumObs illumObs)
        {
            // The timer restarts here and is traced in finally, so the trace is written even when
            // evaluation throws.
            TimeTracer.ResetTime();
            try
            {
                int lockPatchIndex = DetermineBestLockPatchIndex(taskIndex, expectedPatches, scanData, illumObs);
                var evaluatedPatches = _patternEvaluator.Evaluate(taskIndex, expectedPatches, scanData, lockPatchIndex, illumObs);

                int numberRecognizedPatches = _patternEvaluator.DetermineNumberOfPrintedPatches(evaluatedPatches);
                // Duds are counted only up to the recognized count, so trailing duds are left out.
                int numberDuds = _patternEvaluator.DetermineNumberOfDuds(evaluatedPatches, numberRecognizedPatches);
                int numberGoodPatches = numberRecognizedPatches - numberDuds;//Note: Will include undetected duds (i.e. duds that worked out to be a good color)

                // Uses the width of patch 0 for every patch: lock index 4 and width 6.0 give 24.0
                // mm.
                double lockPatchPosition = lockPatchIndex * expectedPatches.GetPatchWidthMM(taskIndex, 0);

                // Clamped to the task's patch count after duds and good patches were already
                // computed from the unclamped value.
                numberRecognizedPatches = Math.Min(numberRecognizedPatches, expectedPatches.GetNumberPatches(taskIndex));

                string str = string.Format("Right Alignment Detection determined Lock Patch Index: {0}, Num Printed Patches: {1}, Num Duds: {2}", lockPatchIndex, numberRecognizedPatches, numberDuds);
                Console.WriteLine(str);
                ATSIIScanLogger.LogEvent(str);

                // The last measured index is recognized plus lock minus 1, so lock 4 with 20
                // recognized gives 23, which LockPatchDeterminer turns back into 20.
                return new PatternRecognitionResult(lockPatchIndex, ColorBar.EAlignment.Right, lockPatchPosition, numberRecognizedPatches + lockPatchIndex - 1, numberDuds, numberGoodPatches, numberRecognizedPatches);
            }
            finally
            {
                TimeTracer.Trace("Completed Right Alignment Evaluation");
            }
        }

        /// <summary>
        /// Tries successive lock indices from the starting one and keeps the first with the fewest
        /// duds, so ties keep the earlier index. It stops at once on zero duds or when attempts run
        /// out. With 40 expected patches, 35 scanned and 6 mm width, it starts at 5 and gets
        /// ceil(130/6) = 22 attempts, covering indices 5 to 26 at most. With zero attempts the
        /// start index is returned.
        /// </summary>
        private int DetermineBestLockPatchIndex(int taskIndex, ExpectedPatches expectedPatches,
                                                IList<TExactPatchMeasurement> scanData,
                                                EIllumObs illumObs)
        {
            int maxNumberPatches = expectedPatches.GetNumberPatches(taskIndex);
            int numberShiftAttempts = CalculateNumberShiftAttempts(expectedPatches.GetPatchWidthMM(taskIndex, 0), maxNumberPatches);
            int initialLockPatchIndex = DetermineStartingLockPatchIndex(maxNumberPatches, scanData.Count);

            int lockPatchIndex = initialLockPatchIndex;
            int minNumberDuds = Int32.MaxValue;
            int bestLockPatchIndex = initialLockPatchIndex;
            bool isEntireColorbarEvaluatedGood = false;

            while (!isEntireColorbarEvaluatedGood && (0 < numberShiftAttempts))
            {
                var evaluatedPatches = _patternEvaluator.Evaluate(taskIndex, expectedPatches, scanData, lockPatchIndex, illumObs);
                int numberDuds = _patternEvaluator.DetermineNumberOfDuds(evaluatedPatches, evaluatedPatches.Count);

                if (numberDuds < minNumberDuds)
                {
                    bestLockPatchIndex = lockPatchIndex;
                    minNumberDuds = numberDuds;
                }

                if (0 == numberDuds)
                {
                    bestLockPatchIndex = lockPatchIndex;
                    isEntireColorbarEvaluatedGood = true;
                }
                else
                {
                    lockPatchIndex = GetNextLockPatchIndex(lockPatchIndex);
                    numberShiftAttempts--;
                }
            }

            return bestLockPatchIndex;
        }

        private static int CalculateNumberShiftAttempts(double colorbarPatchWidthMM, int maxNumberPatches)
        {
            return Math.Min((int)Math.Ceiling(AllowedEndOfScanExtraMM / colorbarPatchWidthMM), maxNumberPatches);
        }

        private static int DetermineStartingLockPatchIndex(int maxNumberPatches, int measuredCount)
        {
            // A scan at least as long as the bar starts at index 0.
            return Math.Max((maxNumberPatches - measuredCount), 0);
        }

        private static int GetNextLockPatchIndex(int currentlockPatchIndex)
        {
            return currentlockPatchIndex + 1;
        }
    }
}
