/*
 * Builds device commands from the job held by JobContainer's shared instance. BuildCBR creates a
 * colorbar recognition command in one of two forms. The Capricorn form takes only the first
 * colorbar definition plus Capricorn paper info. The other form also takes a second definition
 * when the job has exactly two colorbars. DoRecognitionScan and
 * BuildSolidCapricornColorbarMeasurementCommand both depend on whether the first colorbar is of
 * the Solid type.
 */
using System.ComponentModel.Design.Serialization;
using AlraLio.Utility;
using ATSII.Driver;
using AlraLio.ColorEnumerations;
using ATSII.Driver.Commands;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSII.Measurement.Capricorn;
using ATSIICore;
using ColorBar;

namespace ATSII.Measurement
{
    public class CbrBuilder : ICbrBuilder
    {
        /// <summary>
        /// Created once per builder and reused for every solid measurement command.
        /// </summary>
        private readonly CapricornSolidColorbarMeasurementCommand m_solidColorbarMeasurementCommandBuilder;

        public CbrBuilder()
        {
            m_solidColorbarMeasurementCommandBuilder = new CapricornSolidColorbarMeasurementCommand();
        }

        #region Implementation of ICbrBuilder

        public ColorbarRecognitionCommand BuildCBR(bool isRecognitionScan, bool isCapricorn)
        {
            JobContainer jobContainer = JobContainer.GetInstance();
            Job job = jobContainer.GetJobDefinition();
            ColorBar.ColorBarDefinition cbDef = job.GetColorBarDefinition(0);
            InkWellsInterface inkWells = job.GetInkWellsInterface();

            if (isCapricorn)
                return new ColorbarRecognitionCommand(isRecognitionScan, inkWells, job, job.GetIllumOBS(), job.GetDensityStatus(), cbDef,
                        (IRecognitionInformation)job.GetRecognitionScanHolder(), (IPaperRefls)job, jobContainer.GetPatchEnabler(),
                        jobContainer.GetColorMode(), job.GetXYManualEnabled(), job.GetCapricornPaperInfo());

            ColorBar.ColorBarDefinition cbDef2 = null;
            // Any count other than exactly 2 leaves the second definition null, so a job with 3
            // colorbars still passes only the first.
            if (job.GetNumberOfColorbars() == 2)
                cbDef2 = job.GetColorBarDefinition(1);
            return new ColorbarRecognitionCommand(isRecognitionScan, inkWells, job, job.GetIllumOBS(), job.GetDensityStatus(), cbDef, cbDef2,
                    (IRecognitionInformation)job.GetRecognitionScanHolder(), (IPaperRefls)job, jobContainer.GetPatchEnabler(),
                    jobContainer.GetColorMode(), job.GetXYManualEnabled());
        }

        /// <summary>
        /// Fetched again from the shared container on every access, so
        /// BuildSolidCapricornColorbarMeasurementCommand asks the container once for each use of
        /// Job.
        /// </summary>
        public Job Job => JobContainer.GetInstance().GetJobDefinition();

        public bool DoRecognitionScan()
        {
            if (IsSolidColorbarMeasurement())
                return false; // never do recognition scan for a solid colorbar measurement
            return JobContainer.GetInstance().DoRecognitionScan();
        }

        public bool IsSolidColorbarMeasurement()
        {
            // Decided only from the first colorbar definition.
            return Job.GetColorBarDefinition(0).ColorbarType == EColorbarType.Solid;
        }

        public byte[] BuildSolidCapricornColorbarMeasurementCommand()
        {
            // The as cast gives null when the first segment is not a ColorBarSegmentSolidBar, and
            // that null is passed on unchanged.
            return m_solidColorbarMeasurementCommandBuilder.BuildCommand(
                Job.GetIllumOBS(),
                Job.GetDensityStatus(),
                Job.GetInkWellsInterface(),
                Job,
                Job.GetCapricornPaperInfo(),
                Job.GetColorBarDefinition(0).ColorBarSegment as ColorBarSegmentSolidBar);
        }

        #endregion
    }
}
