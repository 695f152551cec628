/*
 * Runs an ordered list of alignment detectors against the solid-ink patch signatures of the
 * current job and returns the first status that is not Ok. The signature list is owned here and
 * shared with every detector. It is built in the constructor and rebuilt whenever a job loads or
 * the perfecting side changes, so detectors always see the inks currently in the wells.
 */
using System.Collections.Generic;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Util;
using ColorBar;
using AlraLio.Utility;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.AlignmentDetection
{
    public class ColorbarMisalignmentDetector : IColorbarMisalignmentDetector
    {
        /// <summary>
        /// Number of consecutive wells scanned from the ink wells' start location. It also presizes
        /// the signature list.
        /// </summary>
        private const int MaxInkUnits = 16;

        private readonly IJobInkWellsContainer _jobInkWellsContainer;
        private readonly List<IColorbarAlignmentDetector> _alignmentDetecters;
        private readonly List<TPatchSignature> _solidInkTPatchSignatures;

        public ColorbarMisalignmentDetector(IJobLoaded jobLoaded, IPerfectingListener perfectingListener, IJobInkWellsContainer jobInkWellsContainer, List<IColorbarAlignmentDetector> alignmentDetecters)
        {
            _jobInkWellsContainer = jobInkWellsContainer;
            _alignmentDetecters = alignmentDetecters;
            jobLoaded.JobLoadedEvent += OnJobLoaded;
            perfectingListener.PerfectingSideChanged += OnPerfectingSideChanged;
            _solidInkTPatchSignatures = new List<TPatchSignature>(MaxInkUnits);
            CreateSolidInkTPatchSignatures();
        }

        public EColorbarAlignmentStatus DetectColorbarAlignmentStatus()
        {
            // ResetTime and Trace use the same id, 20, so the trace reports time spent in this
            // run.
            TimeTracer.ResetTime(20);

            EColorbarAlignmentStatus status = EColorbarAlignmentStatus.Ok;
            
            // Order matters. The first detector that reports a problem stops the loop, and the
            // detectors after it are not run for this check.
            foreach (IColorbarAlignmentDetector dector in _alignmentDetecters)
            {
                status = dector.PerformCheck(_solidInkTPatchSignatures);
                if (status != EColorbarAlignmentStatus.Ok)
                {
                    ATSIIScanLogger.LogWarning("A Colorbar Misalignment was detected:  " + status);
                    ATSIIScanLogger.FlushLogger();
                    break;
                }
            }
            
            TimeTracer.Trace("***DetectColorbarAlignmentStatus Completed", 20);
            ATSIIScanLogger.FlushLogger();
            return status;
        }

        private void CreateSolidInkTPatchSignatures()
        {
            // Cleared first so a rebuild replaces the old inks instead of appending duplicates.
            _solidInkTPatchSignatures.Clear();
            InkWellsInterface inkWells = _jobInkWellsContainer.JobInkWells;
            int uStart = inkWells.StartLocation;
            // Example: a start location of 1 scans wells 1 through 16, adding a signature only for
            // wells that hold an ink.
            for (int index = uStart; index < uStart+MaxInkUnits; index++)
            {
                if (inkWells.GetInk(index) != null)
                {
                    // Detectors use each signature as the key into the density collector holder
                    // and read its first ink well to find the ink.
                    _solidInkTPatchSignatures.Add(new TPatchSignature(EPatchType.Filled, index, -1, -1, 100, -1, -1));
                }
            }
        }

        private void OnJobLoaded()
        {
            CreateSolidInkTPatchSignatures();
        }

        private void OnPerfectingSideChanged(bool binitiatedbyuser)
        {
            CreateSolidInkTPatchSignatures();
        }
    }
}
