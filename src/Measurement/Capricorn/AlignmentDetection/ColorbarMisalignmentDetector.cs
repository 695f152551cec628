/*
 * Checks whether the measured colorbar is aligned by running a list of alignment detectors in
 * order against a shared list of solid-ink patch signatures. The signature list is built once in
 * the constructor and rebuilt in place whenever a job is loaded or the perfecting side changes,
 * because the set of inked wells can differ then. The first detector that reports anything other
 * than Ok ends the run, and its status is logged and returned.
 */
using System.Collections.Generic;
using ATSIICore.Inks;
using ATSIICore.Sheets;
using ColorBar;
using AlraLio.Utility;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
    public class ColorbarMisalignmentDetector:IColorbarMisalignmentDetector
    {
        #region Data Members

        private readonly IJobInkWellsContainer jobInkWellsContainer;
        private readonly List<IColorbarAlignmentDetector> alignmentDetecters;
        /// <summary>
        /// Cleared and refilled in place, so the same list instance is always the one handed to the
        /// detectors.
        /// </summary>
        private readonly List<TPatchSignature> solidInkTPatchSignatures;

        #endregion

        #region Construction and Destruction

        public ColorbarMisalignmentDetector(IJobLoaded jobLoaded, IPerfectingListener perfectingListener, IJobInkWellsContainer jobInkWellsContainer, List<IColorbarAlignmentDetector> alignmentDetecters)
        {
            this.jobInkWellsContainer = jobInkWellsContainer;
            this.alignmentDetecters = alignmentDetecters;

            jobLoaded.JobLoadedEvent += OnJobLoaded;
            perfectingListener.PerfectingSideChanged += OnPerfectingSideChanged;

            // The capacity of 16 matches the 16 wells scanned when the list is built.
            solidInkTPatchSignatures = new List<TPatchSignature>(16);
            // Built here so a check that runs before any job-loaded event still has signatures to
            // use.
            CreateSolidInkTPatchSignatures();
        }

        #endregion

        #region IColorbarMisalignmentDetector Members

        public EColorbarAlignmentStatus DetectColorbarAlignmentStatus()
        {
            TimeTracer.ResetTime(20);
            EColorbarAlignmentStatus status = EColorbarAlignmentStatus.Ok;

            // Detector order matters: later detectors are skipped once one fails. An empty
            // detector list leaves the status at Ok.
            foreach (IColorbarAlignmentDetector detector in alignmentDetecters)
            {
                status = detector.PerformCheck(solidInkTPatchSignatures);
                if (status != EColorbarAlignmentStatus.Ok)
                {
                    ATSIIScanLogger.LogWarning("A Colorbar Misalignment was detected:  "+status);
                    ATSIIScanLogger.FlushLogger();
                    break;
                }
            }

            TimeTracer.Trace("***DetectColorbarAlignmentStatus Completed", 20);
            ATSIIScanLogger.FlushLogger();
            return status;
        }

        #endregion

        #region	Methods

        private void CreateSolidInkTPatchSignatures()
        {
            solidInkTPatchSignatures.Clear();

            InkWellsInterface inkWells = jobInkWellsContainer.JobInkWells;
            int startLocation = inkWells.StartLocation;
            // Scans 16 consecutive wells from StartLocation, e.g. a start of 3 scans wells 3
            // through 18.
            for (int i = startLocation; i < startLocation + 16; ++i)
            {
                // Wells with no ink get no signature, so the list can hold fewer than 16 entries
                // or none.
                if (inkWells.GetInk(i) != null)
                    solidInkTPatchSignatures.Add(new TPatchSignature(EPatchType.Solid, i, -1, -1, 100, -1, -1));
            }
        }

        #endregion

        #region	Event Handlers

        private void OnJobLoaded()
        {
            CreateSolidInkTPatchSignatures();
        }

        /// <summary>
        /// The flag is ignored, so side changes from the user and from elsewhere both trigger a
        /// rebuild.
        /// </summary>
        private void OnPerfectingSideChanged(bool binitiatedbyuser)
        {
            CreateSolidInkTPatchSignatures();
        } 

        #endregion
    }
}
