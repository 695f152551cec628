/*
 * Finds where a scanned colorbar starts by running left, center and right alignment evaluators
 * over the scan and keeping the result with the most good patches. RecognizeMeasurement first
 * trims trailing garbage unless auto scan is active. It then runs one evaluator or all three,
 * depending on the instrument's forced alignment setting. Each alignment's result stays in its own
 * field until it is next replaced. The public properties are overwritten by every successful
 * evaluator and finally by the best result, so they only mean something after RecognizeMeasurement
 * returns true.
 */
using System.Collections.Generic;
using ATSII.Measurement.ZoneControl.JobSettings;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class LockPatchDeterminer
    {
        private readonly PatternEvaluator _patternEvaluator;
        private readonly IAlignmentEvaluator _leftEvaluator;
        private readonly IAlignmentEvaluator _centerEvaluator;
        private readonly IAlignmentEvaluator _rightEvaluator;
        private readonly ATSIICore.Util.IInstrumentOptions _instrumentOptions;

        /// <summary>
        /// Last result per alignment; null until that evaluator runs or a failed forced run fills
        /// in a placeholder, and kept from one RecognizeMeasurement call to the next.
        /// </summary>
        private PatternRecognitionResult _resultsCenter;
        private PatternRecognitionResult _resultsLeft;
        private PatternRecognitionResult _resultsRight;

        internal LockPatchDeterminer(PatternEvaluator patternEvaluator, IAlignmentEvaluator leftEvaluator, IAlignmentEvaluator centerEvaluator,
                                     IAlignmentEvaluator rightEvaluator, ATSIICore.Util.IInstrumentOptions instrumentOptions)
        {
            _patternEvaluator = patternEvaluator;
            _leftEvaluator = leftEvaluator;
            _centerEvaluator = centerEvaluator;
            _rightEvaluator = rightEvaluator;
            _instrumentOptions = instrumentOptions;

            // Defaults before any successful recognition; a call that finds all results bad leaves
            // the earlier property values in place.
            LockPatchIndex = 0;
            ColorbarAlignment = ColorBar.EAlignment.Left;
            LockPatchPositionMM = 0.0;
            NumberRecognizedPatches = 0;
        }

        public int LockPatchIndex { get; private set; }
        public ColorBar.EAlignment ColorbarAlignment { get; private set; }
        public double LockPatchPositionMM { get; private set; }
        public int NumberRecognizedPatches { get; private set; }

        public bool RecognizeMeasurement(int taskIndex, ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, EIllumObs illumObs)
        {
            PerformLeftToRightRecognition(taskIndex, expectedPatches, scanData, illumObs);

            // Fails when every stored result is null or has zero good patches.
            if (AllResultsBad())
            {
                return false;
            }

            // Cannot be null here, because AllResultsBad just found at least one result with a
            // positive good-patch count; this update overwrites whatever the individual evaluators
            // wrote into the properties.
            PatternRecognitionResult result = GetBestResult();
            UpdatePropertiesWithResults(result);

            return true;
        }

        private bool PerformLeftToRightRecognition(int taskIndex, ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, EIllumObs illumObs)
        {
            IList<TExactPatchMeasurement> trimmedScanData = scanData;
            // Trimming is skipped in auto scan, so there the evaluators see the full scan;
            // otherwise they may get a shorter, newly built list.
            if (false == ATSIICore.ATSIIAppsHelper.IsAutoScan())
            {
                trimmedScanData = _patternEvaluator.TrimGarbageFromEndOfScannedData(scanData, illumObs);
            }

            // Left, Right and Center run only that evaluator; Auto and any other value run all
            // three.
            switch (_instrumentOptions.GetForceAlignmentSetting())
            {
                case ColorBar.EAlignment.Left:
                    return PerformRecognitionLeftAlignment(taskIndex, expectedPatches, illumObs, trimmedScanData);

                case ColorBar.EAlignment.Right:
                    return PerformRecognitionRightAlignment(taskIndex, expectedPatches, illumObs, trimmedScanData);

                case ColorBar.EAlignment.Center:
                    return EvaluateCenterAlignmentRecognition(taskIndex, expectedPatches, illumObs, trimmedScanData);

                case ColorBar.EAlignment.Auto:
                    return PerformRecognitionAutoAlignment(taskIndex, expectedPatches, illumObs, trimmedScanData);
            }


            return PerformRecognitionAutoAlignment(taskIndex, expectedPatches, illumObs, trimmedScanData);
        }

        private bool EvaluateCenterAlignmentRecognition(int taskIndex, ExpectedPatches expectedPatches, EIllumObs illumObs, IList<TExactPatchMeasurement> trimmedScanData)
        {
            if (PerformCenterAlignmentRecognition(taskIndex, expectedPatches, illumObs, trimmedScanData))
            {
                return true;
            }

            // Placeholders have lock index -1, position -1.0, last index -1, 1000 duds and zero
            // good patches, so neither AllResultsBad nor GetBestResult can pick them.
            _resultsLeft = new PatternRecognitionResult(-1, ColorBar.EAlignment.Left, -1.0, -1, 1000, 0, 0);
            _resultsRight = new PatternRecognitionResult(-1, ColorBar.EAlignment.Right, -1.0, -1, 1000, 0, 0);
            return false;
        }

        private bool PerformRecognitionLeftAlignment(int taskIndex, ExpectedPatches expectedPatches, EIllumObs illumObs, IList<TExactPatchMeasurement> trimmedScanData)
        {
            if (PerformLeftAlignmentRecognition(taskIndex, expectedPatches, illumObs, trimmedScanData))
            {
                return true;
            }

            // These are the same zero-good-patch placeholders, for the two alignments that were
            // not tried.
            _resultsCenter = new PatternRecognitionResult(-1, ColorBar.EAlignment.Center, -1.0, -1, 1000, 0, 0);
            _resultsRight = new PatternRecognitionResult(-1, ColorBar.EAlignment.Right, -1.0, -1, 1000, 0, 0);

            return false;
        }

        private bool PerformRecognitionRightAlignment(int taskIndex, ExpectedPatches expectedPatches, EIllumObs illumObs, IList<TExactPatchMeasurement> trimmedScanData)
        {
            if (PerformRightAlignmentRecognition(taskIndex, expectedPatches, illumObs, trimmedScanData))
            {
                return true;
            }

            // These are the same placeholders, for left and center.
            _resultsLeft = new PatternRecognitionResult(-1, ColorBar.EAlignment.Left, -1.0, -1, 1000, 0, 0);
            _resultsCenter = new PatternRecognitionResult(-1, ColorBar.EAlignment.Center, -1.0, -1, 1000, 0, 0);

            return false;
        }

        private bool PerformRecognitionAutoAlignment(int taskIndex, ExpectedPatches expectedPatches, EIllumObs illumObs, IList<TExactPatchMeasurement> trimmedScanData)
        {
            // All three run whatever their outcome; each success overwrites the properties in
            // turn, and the returned true says nothing about success.
            PerformCenterAlignmentRecognition(taskIndex, expectedPatches, illumObs, trimmedScanData);
            PerformLeftAlignmentRecognition(taskIndex, expectedPatches, illumObs, trimmedScanData);
            PerformRightAlignmentRecognition(taskIndex, expectedPatches, illumObs, trimmedScanData);

            return true;
        }

        private bool PerformCenterAlignmentRecognition(int taskIndex, ExpectedPatches expectedPatches, EIllumObs illumObs, IList<TExactPatchMeasurement> trimmedScanData)
        {
            _resultsCenter = _centerEvaluator.PerformRecognition(taskIndex, expectedPatches, trimmedScanData, illumObs);
            // A result counts only when it has at least one good patch, but the field is stored
            // either way.
            if (0 < _resultsCenter.NumberGoodPatches)
            {
                UpdatePropertiesWithResults(_resultsCenter);
                return true;
            }

            return false;
        }

        private bool PerformLeftAlignmentRecognition(int taskIndex, ExpectedPatches expectedPatches, EIllumObs illumObs, IList<TExactPatchMeasurement> trimmedScanData)
        {
            _resultsLeft = _leftEvaluator.PerformRecognition(taskIndex, expectedPatches, trimmedScanData, illumObs);
            if (0 < _resultsLeft.NumberGoodPatches)
            {
                UpdatePropertiesWithResults(_resultsLeft);
                return true;
            }

            return false;
        }

        private bool PerformRightAlignmentRecognition(int taskIndex, ExpectedPatches expectedPatches, EIllumObs illumObs, IList<TExactPatchMeasurement> trimmedScanData)
        {
            _resultsRight = _rightEvaluator.PerformRecognition(taskIndex, expectedPatches, trimmedScanData, illumObs);
            if (0 < _resultsRight.NumberGoodPatches)
            {
                UpdatePropertiesWithResults(_resultsRight);
                return true;
            }

            return false;
        }

        private bool AllResultsBad()
        {
            foreach (PatternRecognitionResult result in AllResults)
            {
                if (null == result)
                {
                    continue;
                }

                if (0 < result.NumberGoodPatches)
                {
                    return false;
                }
            }

            return true;
        }

        private IEnumerable<PatternRecognitionResult> AllResults
        {
            // A new list is built on each call in the fixed order center, left, right, and that
            // order decides ties in GetBestResult.
            get { return new List<PatternRecognitionResult> { _resultsCenter, _resultsLeft, _resultsRight }; }
        }

        /// <summary>
        /// Picks the strictly highest good-patch count, so the earlier result wins a tie. Center 5,
        /// left 5, right 7 picks right; center 5, left 5, right 3 picks center. Because the maximum
        /// starts at 0, a result with no good patches is never returned.
        /// </summary>
        private PatternRecognitionResult GetBestResult()
        {
            int maxNumberOfGoodPatches = 0;
            PatternRecognitionResult bestResult = null;

            foreach (PatternRecognitionResult result in AllResults)
            {
                if (null == result)
                {
                    continue;
                }

                if (result.NumberGoodPatches > maxNumberOfGoodPatches)
                {
                    maxNumberOfGoodPatches = result.NumberGoodPatches;
                    bestResult = result;
                }
            }

            return bestResult;
        }

        private void UpdatePropertiesWithResults(PatternRecognitionResult recognitionResult)
        {
            ColorbarAlignment = recognitionResult.ColorbarAlignment;
            LockPatchIndex = recognitionResult.LockPatchIndex;
            LockPatchPositionMM = recognitionResult.LockPatchPositionMM;
            // Counts the patches from lock to last inclusive: lock 3 and last 10 give 8.
            NumberRecognizedPatches = recognitionResult.LastMeasuredPatchIndex - recognitionResult.LockPatchIndex + 1;

            ATSIIScanLogger.LogEvent(string.Format("Recognition Completed.  Colorbar Alignment: {0}, LockPatchIndex: {1}, Num Printed Patches: {2}", ColorbarAlignment.ToString(), LockPatchIndex, NumberRecognizedPatches));
        }
    }
}
