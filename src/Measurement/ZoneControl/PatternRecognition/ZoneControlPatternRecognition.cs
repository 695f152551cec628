/*
 * Turns each task's scan into a measured colorbar in three steps: recognize, apply scan data, then
 * apply dud detection. UpdateJobInformation has to run first. It sets the segments, illuminant and
 * color data creator the later steps read, and loads the expected patches shared with the lock
 * patch determiner. RecognizeScanData stores one result per task index. Both apply methods refuse
 * a task without a stored result that has recognized patches, and the stored lock index and count
 * decide which scan entry maps to which colorbar patch.
 */
using System.Collections.Generic;
using ATSII.Measurement.ZoneControl.DudDetection;
using ATSII.Measurement.ZoneControl.JobSettings;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class ZoneControlPatternRecognition : IPatternRecognitionVariables
    {
        private readonly LockPatchDeterminer _lockPatchDeterminer;
        private readonly ExactMeasuredPatchColorDataCreatorFactory _colorDataCreatorFactory;
        private readonly DudDetectionEngine _dudDetectionEngine;

        private readonly ExpectedPatches _expectedPatches;

        private ExactMeasuredPatchColorDataCreator _colorDataCreator;
        private IList<ColorBar.ColorBarSegment> _colorBarSegments;
        private EIllumObs _currentIllumObs;
        private readonly RecognitionResults _recognitionResults;
        private IRecognitionInformation _recognitionInformationHolder;
        private DeviceMeasurementCondition _densitimetricCondition;
        private DeviceMeasurementCondition _colorimetricCondition;

        internal ZoneControlPatternRecognition(LockPatchDeterminer lockPatchDeterminer, ExactMeasuredPatchColorDataCreatorFactory colorDataCreatorFactory,
                                             DudDetectionEngine dudDetectionEngine, ExpectedPatches expectedPatches)
        {
            _lockPatchDeterminer = lockPatchDeterminer;
            _colorDataCreatorFactory = colorDataCreatorFactory;
            _dudDetectionEngine = dudDetectionEngine;
            _expectedPatches = expectedPatches;

            _recognitionResults = new RecognitionResults();

            // At construction the information holder is still null, so only the stored results are
            // cleared.
            ResetRecognition();
        }

        /// <summary>
        /// Replaces the job data but keeps stored recognition results; ResetRecognition is needed
        /// if earlier results must not carry over.
        /// </summary>
        public void UpdateJobInformation(IList<ColorBar.ColorBarSegment> colorBarSegments, EIllumObs illumObs, EDensityStatus densityStatus,
            DeviceMeasurementCondition densitimetricCondition, DeviceMeasurementCondition colorimetricCondition, InkWellsInterface inkWellsInterface,
            ColorData paperColorData, IRecognitionInformation recognitionInformation, PatchEnabler patchEnabler)
        {
            _currentIllumObs = illumObs;
            _colorBarSegments = colorBarSegments;
            _densitimetricCondition = densitimetricCondition;
            _colorimetricCondition = colorimetricCondition;

            _colorDataCreator = _colorDataCreatorFactory.Create(illumObs, densityStatus, densitimetricCondition, colorimetricCondition);
            // These expected patches are the same object later handed to the lock patch determiner
            // and the dud detection engine.
            _expectedPatches.LoadJobSideInformation(colorBarSegments, inkWellsInterface, paperColorData, illumObs, densityStatus, ECalSpaceType.Dataspace2);
            _dudDetectionEngine.SetJobParams(inkWellsInterface, patchEnabler);
            _recognitionInformationHolder = recognitionInformation;
        }

        public void ResetRecognition()
        {
            _recognitionResults.Reset();

            if (null != _recognitionInformationHolder)
            {
                _recognitionInformationHolder.ClearColorbarRecognitionInformation();
            }
        }

        public bool IsRecognized(int taskIndex)
        {
            return _recognitionResults.IsTaskRecognized(taskIndex);
        }

        public bool RecognizeScanData(int taskIndex, IList<TExactPatchMeasurement> scanData)
        {
            // A single-patch segment is stored as recognized (lock 0, center, 1 patch) without
            // reading the scan, even when the scan is empty.
            if (IsSinglePatchTask(taskIndex))
            {
                _recognitionResults.AddRecognitionResult(taskIndex, new RecognitionResult(0, ColorBar.EAlignment.Center, 1));
                return true;
            }
            // Zero or one scan entries fail without storing anything, so any earlier result for
            // this task stays in place.
            if (1 >= scanData.Count)
            {
                return false;
            }

            if (!_lockPatchDeterminer.RecognizeMeasurement(taskIndex, _expectedPatches, scanData, _currentIllumObs))
            {
                return false;
            }

            // The determiner's properties are copied now because its next call overwrites them.
            _recognitionResults.AddRecognitionResult(taskIndex, new RecognitionResult(_lockPatchDeterminer.LockPatchIndex, _lockPatchDeterminer.ColorbarAlignment, _lockPatchDeterminer.NumberRecognizedPatches));

            // Only task 0 publishes to the information holder. The holder must have been set by
            // UpdateJobInformation and must implement ISetRecognitionInformation, or these calls
            // throw.
            if (taskIndex == 0)
            {
                ((ISetRecognitionInformation)_recognitionInformationHolder).SetLockPatchIndex((uint)_lockPatchDeterminer.LockPatchIndex);
                ((ISetRecognitionInformation)_recognitionInformationHolder).SetLockPatchXPosition(_lockPatchDeterminer.LockPatchPositionMM);
                ((ISetRecognitionInformation)_recognitionInformationHolder).SetColorbarAlignment(_lockPatchDeterminer.ColorbarAlignment);
            }

            return true;
        }

        private bool IsSinglePatchTask(int taskIndex)
        {
            return _colorBarSegments[taskIndex].Count == 1;
        }

        private static double GetStartingPatchPosition()
        {
            return 0.0;
        }

        public IList<ColorBar.PatchMeasured> ApplyScanDataToJob(int taskIndex, IList<TExactPatchMeasurement> scanData)
        {
            // The stored lock index is looked up before the recognized check, so an unknown task
            // throws KeyNotFoundException rather than the ApplicationException.
            return ApplyScanDataToJob(taskIndex, scanData, _recognitionResults.GetLockPatchIndex(taskIndex));
        }

        /// <summary>
        /// Maps scan index i to patch lockPatchIndex + i and lays the patches end to end from 0:
        /// lock 3 with widths 5, 5, 6 gives positions 0, 5 and 10 for patches 3, 4 and 5. It
        /// produces at most the stored recognized count, and fewer when the scan is shorter.
        /// </summary>
        public IList<ColorBar.PatchMeasured> ApplyScanDataToJob(int taskIndex, IList<TExactPatchMeasurement> scanData, int lockPatchIndex)
        {
            if (!IsRecognized(taskIndex))
            {
                throw new System.ApplicationException(
                    "Need to perform Pattern Recognition prior to calling ApplyScanDataToJob");
            }

            var measurementColorBar = new List<ColorBar.PatchMeasured>();

            int patchIndex = lockPatchIndex;
            double startingPatchPosition = GetStartingPatchPosition();
            int numberImaged = _recognitionResults.GetNumberRecognizedPatches(taskIndex);
            for (int scanIndex = 0; scanIndex < numberImaged; scanIndex++)
            {
                if (scanIndex >= scanData.Count)
                {
                    // we've applied all of the available scandata so leave
                    break;
                }

                var colorbarPatch = _colorBarSegments[taskIndex].GetPatch(patchIndex);
                var colorData = _colorDataCreator.CreateColorData(scanData[scanIndex]);
                ColorBar.PatchMeasured patchMeasured = new ColorBar.PatchMeasured(colorbarPatch, colorData, startingPatchPosition, colorbarPatch.WidthMM, false);
                measurementColorBar.Add(patchMeasured);

                startingPatchPosition += colorbarPatch.WidthMM;
                patchIndex++;
            }

            return measurementColorBar;
        }

        public void ApplyDudDetection(int taskIndex, IList<ColorBar.PatchMeasured> measuredColorbar)
        {
            if (!IsRecognized(taskIndex))
            {
                throw new System.ApplicationException(
                    "Need to perform Pattern Recognition prior to calling ApplyDudDetection()");
            }

            _dudDetectionEngine.ApplyDudDetection(taskIndex, _expectedPatches, measuredColorbar, _currentIllumObs);
        }

        public int GetLockPatchIndex(int taskIndex)
        {
            return _recognitionResults.GetLockPatchIndex(taskIndex);
        }

        public int GetNumberRecognizedPatches(int taskIndex)
        {
            return _recognitionResults.GetNumberRecognizedPatches(taskIndex);
        }

        /// <summary>
        /// After this, IsRecognized is false and both apply methods throw for the task.
        /// </summary>
        public void ClearRecognitionResult(int taskIndex)
        {
            _recognitionResults.ClearRecognitionResult(taskIndex);
        }
    }
}
