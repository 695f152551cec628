/*
 * Supplies, for each colorbar task (segment) and patch within it, the colour the job expects and
 * whether the patch's inks are printing. LoadJobSideInformation stores the segments, ink wells,
 * paper colour and measuring conditions, and it must run before any other call, because every
 * lookup indexes _colorBarSegments. It also empties two two-level caches keyed by task index and
 * then patch index. GetExpectedColorDataFor and IsPatchPrinted fill those caches on first request.
 * Later changes to the ink wells are therefore not seen until the next load. Callers holding a
 * PatchMeasured go through GetPatchIndexWithinTask, which maps the bar-wide patch number to an
 * index inside the task.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Inks;
using ATSII.Measurement.ZoneControl.Util;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;

namespace ATSII.Measurement.ZoneControl.JobSettings
{
    internal class ExpectedPatches
    {
        /// <summary>
        /// Cache of expected colour per task index, then per patch index within that task.
        /// </summary>
        private readonly IDictionary<int, IDictionary<int, ColorData>> _colorDataForPatchIndexForTaskIndex;
        /// <summary>
        /// Cache of the printed/not printed decision, keyed the same way as the colour cache.
        /// </summary>
        private readonly IDictionary<int, IDictionary<int, bool>> _isTaskIndexPatchIndexPrinted;

        private InkWellsInterface _inkWells;
        private ColorData _paperColorData;
        private EIllumObs _illumObs;
        private EDensityStatus _densityStatus;
        private ECalSpaceType _calSpaceType;

        private IList<ColorBarSegment> _colorBarSegments;

        internal ExpectedPatches()
        {
            _colorDataForPatchIndexForTaskIndex = new Dictionary<int, IDictionary<int, ColorData>>();
            _isTaskIndexPatchIndexPrinted = new Dictionary<int, IDictionary<int, bool>>();
        }

        public void LoadJobSideInformation(IList<ColorBarSegment> colorBarSegments, InkWellsInterface inkWells, ColorData paperColorData, EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
        {
            _colorBarSegments = colorBarSegments;
            _inkWells = inkWells;
            _paperColorData = paperColorData;
            _illumObs = illumObs;
            _densityStatus = densityStatus;
            _calSpaceType = calSpaceType;

            // Cached results depend on the job data just stored, so they are discarded here.
            _colorDataForPatchIndexForTaskIndex.Clear();
            _isTaskIndexPatchIndexPrinted.Clear();
        }

        public int GetNumberPatches(int taskIndex)
        {
            return _colorBarSegments[taskIndex].PatchCount;
        }

        public bool IsPatchDefined(int taskIndex, int patchIndex)
        {
            // True for any index below the segment's patch count; the lower bound is not tested
            // here.
            return patchIndex < _colorBarSegments[taskIndex].PatchCount;
        }

        public ColorData GetExpectedColorDataFor(int taskIndex, PatchMeasured patchMeasured)
        {
            var patchIndex = GetPatchIndexWithinTask(taskIndex, patchMeasured);
            return GetExpectedColorDataFor(taskIndex, patchIndex);
        }

        public bool IsPatchPrinted(int taskIndex, PatchMeasured patchMeasured)
        {
            var patchIndex = GetPatchIndexWithinTask(taskIndex, patchMeasured);
            return IsPatchPrinted(taskIndex, patchIndex);
        }

        /// <summary>
        /// Each earlier task contributes its patch count plus one extra number. The expression
        /// reduces to PatchNumber minus that sum minus 1. For task 0 the sum is 0, so patch number
        /// 1 maps to index 0. If task 0 has 10 patches, task 1's sum is 11, so patch number 12 maps
        /// to index 0.
        /// </summary>
        private int GetPatchIndexWithinTask(int taskIndex, PatchMeasured patchMeasured)
        {
            var numberOfPatchesBeforeTask = 0;
            for (var k = 0; k < taskIndex; k++)
            {
                numberOfPatchesBeforeTask += _colorBarSegments[k].PatchCount;
                numberOfPatchesBeforeTask += 1;
            }

            var currentPatchIndexWithinTask = (patchMeasured.PatchNumber - (numberOfPatchesBeforeTask - 1)) - 2;
            return currentPatchIndexWithinTask;
        }

        /// <summary>
        /// Lazily builds the inner dictionary and the entry itself. A patch index is computed once
        /// per load, and later calls return the same ColorData instance.
        /// </summary>
        public ColorData GetExpectedColorDataFor(int taskIndex, int patchIndex)
        {
            if (!_colorDataForPatchIndexForTaskIndex.ContainsKey(taskIndex))
            {
                _colorDataForPatchIndexForTaskIndex.Add(taskIndex, new Dictionary<int, ColorData>());
            }

            if (!_colorDataForPatchIndexForTaskIndex[taskIndex].ContainsKey(patchIndex))
            {
                _colorDataForPatchIndexForTaskIndex[taskIndex].Add(patchIndex,
                    CreateExpectedReflectancesFor(taskIndex, patchIndex));
            }
            return _colorDataForPatchIndexForTaskIndex[taskIndex][patchIndex];
        }

        /// <summary>
        /// Same lazy fill-then-read pattern as the colour cache, using CreateIsPatchPrintedFor.
        /// </summary>
        public bool IsPatchPrinted(int taskIndex, int patchIndex)
        {
            if (!_isTaskIndexPatchIndexPrinted.ContainsKey(taskIndex))
            {
                _isTaskIndexPatchIndexPrinted.Add(taskIndex, new Dictionary<int, bool>());
            }

            if (!_isTaskIndexPatchIndexPrinted[taskIndex].ContainsKey(patchIndex))
            {
                _isTaskIndexPatchIndexPrinted[taskIndex].Add(patchIndex,
                    CreateIsPatchPrintedFor(taskIndex, patchIndex));
            }
            return _isTaskIndexPatchIndexPrinted[taskIndex][patchIndex];
        }

        public EPatchType GetPatchTypeFor(int taskIndex, int patchIndex)
        {
            return _colorBarSegments[taskIndex].GetPatch(patchIndex).Type;
        }

        public double GetPatchWidthMM(int taskIndex, int patchIndex)
        {
            return _colorBarSegments[taskIndex].GetPatch(patchIndex).WidthMM;
        }

        /// <summary>
        /// The expected colour combines the patch's ink wells and tints over the paper colour,
        /// using the job's illuminant, density status and calibration space.
        /// </summary>
        private ColorData CreateExpectedReflectancesFor(int taskIndex, int patchIndex)
        {
            var patch = _colorBarSegments[taskIndex].GetPatch(patchIndex);
            return ColorUtility.GetCombinedColor(patch.GetInkwellsForPatch(),
                patch.GetTintsForPatch(), _inkWells, _paperColorData,
                _illumObs, _densityStatus, _calSpaceType);
        }

        private bool CreateIsPatchPrintedFor(int taskIndex, int patchIndex)
        {
            var arInkwellIndices = _colorBarSegments[taskIndex].GetPatch(patchIndex).GetInkwellsForPatch();

            // A patch with no ink wells, or a null list, counts as printed.
            if ((arInkwellIndices == null) || (arInkwellIndices.Length < 1))
            {
                return true;
            }

            // One switched-off ink well is enough to mark the whole patch as not printed.
            foreach (var currentInk in arInkwellIndices)
            {
                if (!_inkWells.IsTurnOn(currentInk))
                {
                    return false;
                }
            }
            return true;
        }

        public CIELCHCOORD GetExpectedPaperLCh()
        {
            // Uses the paper's stored Lab values rather than reflectances.
            var paperLAB = _paperColorData.GetLab();
            var paperLCh = ColorLib.CIELabToCIELCh(ref paperLAB);
            return paperLCh;
        }
    }
}
