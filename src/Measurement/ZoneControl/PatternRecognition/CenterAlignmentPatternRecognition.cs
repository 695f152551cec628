/*
 * Finds where a measured scan lines up with the expected color bar when the printed strip is
 * centered. It tries candidate lock patch indices that fan out from the middle and keeps the one
 * with the fewest dud patches. PerformRecognition first runs that search, which leaves its winner
 * in _bestLockPatchIndex and _bestNumberDuds. It then evaluates once more at that index to count
 * printed patches and duds for the result. Both steps use the shared PatternEvaluator, and the
 * fields are rewritten on every search, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Logging;
using ColorBar;

namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class CenterAlignmentPatternRecognition : IAlignmentEvaluator
    {
        private readonly PatternEvaluator _patternEvaluator;
        /// <summary>
        /// Starts at -1 until the search scores a candidate; PerformRecognition reads it after
        /// DetermineBestLockPatchIndex returns.
        /// </summary>
        private int _bestLockPatchIndex;
        private int _bestNumberDuds;

        /// <summary>
        /// Number of left/right shift rounds; the only constructor always overwrites this
        /// initializer.
        /// </summary>
        private readonly int _allowedCenterShiftTolerance = 2;

        internal CenterAlignmentPatternRecognition(PatternEvaluator patternEvaluator, int centerShiftPatchTolerance)
        {
            _patternEvaluator = patternEvaluator;
            _allowedCenterShiftTolerance = centerShiftPatchTolerance;
        }

        public PatternRecognitionResult PerformRecognition(int taskIndex, JobSettings.ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, EIllumObs illumObs)
        {
            TimeTracer.ResetTime();
            try
            {
                DetermineBestLockPatchIndex(taskIndex, expectedPatches, scanData, illumObs);

                // During the search, duds were counted against every evaluated patch; this final
                // pass counts printed patches first and measures duds only over those.
                var evaluatedPatches = _patternEvaluator.Evaluate(taskIndex, expectedPatches, scanData, _bestLockPatchIndex, illumObs);
                var determineNumberOfPrintedPatches = _patternEvaluator.DetermineNumberOfPrintedPatches(evaluatedPatches);
                var determineNumberOfDuds = _patternEvaluator.DetermineNumberOfDuds(evaluatedPatches, determineNumberOfPrintedPatches);

                // numGood uses the printed count before it is clamped to the expected patch count
                // below.
                var numGood = determineNumberOfPrintedPatches - determineNumberOfDuds;
                // Offset in mm of the lock patch, taking every patch as wide as patch 0: lock
                // index 6 with 5 mm patches gives 30.
                var leftEdgeOfSheet = _bestLockPatchIndex * expectedPatches.GetPatchWidthMM(taskIndex, 0);
                determineNumberOfPrintedPatches = Math.Min(determineNumberOfPrintedPatches, expectedPatches.GetNumberPatches(taskIndex));

                var msg = string.Format("Center Alignment Detection determined Lock Patch Index: {0}, Num Printed Patches: {1}, Num Duds: {2}",
                                        _bestLockPatchIndex, determineNumberOfPrintedPatches, determineNumberOfDuds);
                Console.WriteLine(msg);
                ATSIIScanLogger.LogEvent(msg);

                // The last matched index is lock + printed - 1, so lock 6 with 30 printed patches
                // ends at 35.
                return new PatternRecognitionResult(_bestLockPatchIndex, EAlignment.ePressRegistrationAlignmentCenter, leftEdgeOfSheet,
                                                    determineNumberOfPrintedPatches + _bestLockPatchIndex - 1, determineNumberOfDuds,
                                                    numGood, determineNumberOfPrintedPatches);
            }
            finally
            {
                // Runs even when evaluation throws, so the time since ResetTime is always traced.
                TimeTracer.Trace("Completed Center Alignment Evaluation");
            }
        }

        /// <summary>
        /// Each round scores a left and a right candidate, then moves left down by one (never below
        /// 0) and right up by one. It stops after the allowed rounds or as soon as a candidate has
        /// zero duds. With 40 expected, 30 measured and a tolerance of 2, the candidates are 6 and
        /// 7, then 5 and 8. With zero rounds nothing is scored and the index stays -1.
        /// </summary>
        private void DetermineBestLockPatchIndex(int taskIndex, JobSettings.ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, EIllumObs illumObs)
        {
            var numberPatches = expectedPatches.GetNumberPatches(taskIndex);
            var numberShiftAttemptsInEachDirection = CalculateNumberShiftAttemptsInEachDirection(numberPatches, _allowedCenterShiftTolerance);

            var lockPatchIndexShiftLeft = DetermineStartingLockPatchIndex(numberPatches, scanData.Count);
            var lockPatchIndexShiftRight = NextLockPatchIndexShiftRight(lockPatchIndexShiftLeft);

            _bestLockPatchIndex = -1;
            _bestNumberDuds = int.MaxValue;

            var foundPerfectEvaluation = false;
            while (!foundPerfectEvaluation && numberShiftAttemptsInEachDirection > 0)
            {
                EvaluateLockPatchIndex(taskIndex, expectedPatches, scanData, illumObs, lockPatchIndexShiftLeft);
                EvaluateLockPatchIndex(taskIndex, expectedPatches, scanData, illumObs, lockPatchIndexShiftRight);

                if (_bestNumberDuds == 0)
                {
                    foundPerfectEvaluation = true;
                }
                else
                {
                    lockPatchIndexShiftLeft = NextLockPatchIndexShiftLeft(lockPatchIndexShiftLeft);
                    lockPatchIndexShiftRight = NextLockPatchIndexShiftRight(lockPatchIndexShiftRight);
                    numberShiftAttemptsInEachDirection--;
                }
            }
        }

        private void EvaluateLockPatchIndex(int taskIndex,  JobSettings.ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, EIllumObs illumObs, int lockPatchIndex)
        {
            var numberDuds = EvaluateLockPatch(taskIndex, lockPatchIndex, expectedPatches, scanData, illumObs);
            // Strict less-than keeps the earlier candidate on ties, so left beats right and inner
            // rounds beat outer ones.
            if (numberDuds < _bestNumberDuds)
            {
                _bestLockPatchIndex = lockPatchIndex;
                _bestNumberDuds = numberDuds;
            }
        }

        private int EvaluateLockPatch(int taskIndex, int lockPatchIndex, JobSettings.ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, EIllumObs illumObs)
        {
            var evaluatedPatches = _patternEvaluator.Evaluate(taskIndex, expectedPatches, scanData, lockPatchIndex, illumObs);
            // Passes the full evaluated count as the printed count, unlike the final pass in
            // PerformRecognition.
            return _patternEvaluator.DetermineNumberOfDuds(evaluatedPatches, evaluatedPatches.Count);
        }

        private static int DetermineStartingLockPatchIndex(int maxNumberPatches, int measuredCount)
        {
            // Half the number of unmeasured expected patches, plus one: 40 expected and 30
            // measured give floor(10/2) + 1 = 6. When the scan has at least as many patches as
            // expected, the start is 1.
            return (int)Math.Floor(Math.Max(maxNumberPatches - measuredCount, 0) / 2.0) + 1;
        }

        private static int NextLockPatchIndexShiftLeft(int currentlockPatchIndex)
        {
            // Clamped at 0, so once the left candidate reaches 0, later rounds score index 0
            // again.
            return Math.Max(currentlockPatchIndex - 1, 0);
        }

        private static int NextLockPatchIndexShiftRight(int currentlockPatchIndex)
        {
            return currentlockPatchIndex + 1;
        }

        private static int CalculateNumberShiftAttemptsInEachDirection(int maxNumberPatches, int allowedCenterShiftTolerance)
        {
            // Rounds are bounded by both the tolerance and the patch count and are never negative.
            return Math.Max(0, Math.Min(allowedCenterShiftTolerance, maxNumberPatches));
        }
    }
}
