/*
 * Decides, patch by patch, whether a measured colorbar patch is a dud, meaning its colour does not
 * match what the job says should have printed there. The constructor reads the recognition
 * tolerances once. SetJobParams must then supply the job's ink wells and patch enabler before
 * ApplyDudDetection runs, and VerifyInitialization enforces that. ApplyDudDetection walks the
 * measured patches in order and clears the dud flag on patches that are excluded from the check.
 * For each remaining patch it widens the tolerances for the patch type and asks DudDetector to
 * compare the measurement with the expected colour from ExpectedPatches.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Util;
using ATSII.Measurement.ZoneControl.JobSettings;
using ColorBar;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.ZoneControl.DudDetection
{
    internal partial class DudDetectionEngine
    {
        private readonly DudDetector _dudDetector;

        private InkWellsInterface _inkWells;
        private PatchEnabler _patchEnabler;

        /// <summary>
        /// Base tolerances from the recognition settings; they are never changed, and each patch
        /// starts again from these values.
        /// </summary>
        private readonly double _defaultHueTolerance;
        private readonly double _defaultChromaTolerance;
        private readonly double _lightnessTolerance;

        /// <summary>
        /// Upper DE94 limit: any patch farther than this from its target is a dud whatever its hue
        /// or chroma.
        /// </summary>
        private readonly double _deltaEThreshold;

        internal DudDetectionEngine(DudDetector dudDetector, IRecognitionColorTolerances recognitionColorTolerances)
        {
            _dudDetector = dudDetector;
            _defaultHueTolerance = recognitionColorTolerances.GetHueTolerance();
            _defaultChromaTolerance = recognitionColorTolerances.GetAChromaTolerance();
            _lightnessTolerance = recognitionColorTolerances.GetLTolerance();
            _deltaEThreshold = recognitionColorTolerances.GetExactDudDetectionMaxDeltaE();
        }

        public void SetJobParams(InkWellsInterface inkWells, PatchEnabler patchEnabler)
        {
            _inkWells = inkWells;
            _patchEnabler = patchEnabler;
        }

        public void ApplyDudDetection(int taskIndex, ExpectedPatches expectedPatches, IList<PatchMeasured> measuredColorbar, EIllumObs illumObs)
        {
            // Throws if SetJobParams has not run; only _inkWells is tested as the sign that it
            // has.
            VerifyInitialization();

            // Both statics return false, so the lightness sanity checks in
            // DudDetector.IsColorSimilarImpl that depend on these flags are not reached.
            var bIsColorBarMonoChromatic = DudDetector.IsColorbarMonoChromatic();
            var bColorBarIsAChromatic = DudDetector.IsColorbarAChromatic();
            // Starts true and is only reassigned when a max density wedge patch is met, so the
            // last wedge's result also applies to every patch that follows it in the list.
            var bAllGrayTintInksPresent = true;

            foreach (var patchMeasured in measuredColorbar)
            {
                // Identification and Dmax/Dmin patches are never judged as duds; their flag is
                // cleared explicitly so no earlier value survives.
                if (patchMeasured.Type == EPatchType.etpkIDOT ||
                    patchMeasured.Type == EPatchType.etpkDMax ||
                    patchMeasured.Type == EPatchType.etpkDMin)
                {
                    patchMeasured.SetIsDud(false);
                    continue;
                }

                // A patch whose ink wells are switched off is not expected to show ink, so it
                // cannot be a dud.
                if (!IsPatchPrinted(taskIndex, expectedPatches, patchMeasured))
                {
                    patchMeasured.SetIsDud(false);
                    continue;
                }

                // Patches the enabler does not report as Enabled are left out of dud checking as
                // well.
                if (IsPatchManagedOut(patchMeasured))
                {
                    patchMeasured.SetIsDud(false);
                    continue;
                }

                if (patchMeasured.Type == EPatchType.etpkColorMaxDensityWedge)
                {
                    bAllGrayTintInksPresent = IsAllInkWellsOfExpectedPatchFull(patchMeasured.GetInkwellsForPatch());
                }

                // Fresh copies for every patch: AdjustColorTolerancesForPatchType multiplies them
                // in place, so reusing one variable would compound the factors across patches.
                var dHueTol = _defaultHueTolerance;
                var dAchromaTol = _defaultChromaTolerance;

                // ExpectedPatches computes this on first request and caches it per task and patch
                // index.
                ColorData expectedColorData = GetExpectedColorDataForPatch(taskIndex, expectedPatches, patchMeasured);

                _dudDetector.AdjustColorTolerancesForPatchType(ref dAchromaTol, ref dHueTol, patchMeasured.Type);

                var bIsDud = _dudDetector.IsDud(expectedColorData,
                    patchMeasured.MeasuredColorData.GetRefls(),
                    patchMeasured.Type, dAchromaTol,
                    dHueTol, _lightnessTolerance,
                    bIsColorBarMonoChromatic,
                    bColorBarIsAChromatic,
                    bAllGrayTintInksPresent,
                    illumObs,
                    _deltaEThreshold);

                patchMeasured.SetIsDud(bIsDud);
            }
        }

        /// <summary>
        /// Any enabler response other than enabled excludes the patch from dud checking.
        /// </summary>
        private bool IsPatchManagedOut(PatchMeasured patchMeasured)
        {
            var enablerResponse = _patchEnabler.IsPatchEnabled(patchMeasured.Type, patchMeasured.GetInkwellsForPatch(), patchMeasured.ZoneNumber);
            return (enablerResponse != EPatchManagedStatus.Enabled);
        }

        private void VerifyInitialization()
        {
            if (_inkWells == null)
            {
                throw new ApplicationException(
                    "DudDetectionEngine::SetJobParams() method required to be called prior to ApplyDudDetection()");
            }
        }

        /// <summary>
        /// Both helpers pass the measured patch straight through; ExpectedPatches turns its global
        /// patch number into an index within the task.
        /// </summary>
        private static bool IsPatchPrinted(int taskIndex, ExpectedPatches expectedPatches, PatchMeasured patchMeasured)
        {
            return expectedPatches.IsPatchPrinted(taskIndex, patchMeasured);
        }

        private static ColorData GetExpectedColorDataForPatch(int taskIndex, ExpectedPatches expectedPatches, PatchMeasured patchMeasured)
        {
            return expectedPatches.GetExpectedColorDataFor(taskIndex, patchMeasured);
        }
    }
}
