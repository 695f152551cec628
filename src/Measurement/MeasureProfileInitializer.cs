/*
 * Supplies a profile measurement with settings taken from the current job definition. Initialize
 * must be called first. It reads the job from the JobContainer singleton, passes the profiling
 * target's aperture, size and patch dimensions into the given calculator, and caches the job.
 * Every property except PagePromptTitle reads from that cached job, so none of them may be used
 * before Initialize.
 */
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Profiling;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;

namespace ATSII.Measurement
{
    /// <summary>
    /// The measure profile model's initializer.
    /// </summary>
    public class MeasureProfileInitializer : IMeasureProfileInitializer
    {
        /// <summary>
        /// Set once at construction and forwarded to the calculator each time Initialize runs.
        /// </summary>
        private readonly int _numberOfCurrentPatches;
        private Job _job;

        public MeasureProfileInitializer(int numberOfCurrentPatches)
        {
            _numberOfCurrentPatches = numberOfCurrentPatches;
        }

        public void Initialize(ProfileTargetCalculator profileTargetCalculator)
        {
            _job = FillCalculator(profileTargetCalculator);
        }

        /// <summary>
        /// Calling Initialize again rereads the job definition, so later property reads reflect the
        /// newest job. The final calculator argument is always the constant 36, whatever the job.
        /// </summary>
        private Job FillCalculator(ProfileTargetCalculator profileTargetCalculator)
        {
            var job = JobContainer.GetInstance().GetJobDefinition();
            var profilingTargetInfo = job.ProfilingTarget;
            profileTargetCalculator.Initialize(
                _numberOfCurrentPatches,
                profilingTargetInfo.Aperture,
                profilingTargetInfo.Size,
                profilingTargetInfo.PatchWidth,
                profilingTargetInfo.PatchHeight,
                36
            );
            return job;
        }

        /// <summary>
        /// Picks the paper's colour data for the job's densitometric measurement condition, so a
        /// different condition on the job returns different data.
        /// </summary>
        public ColorData PaperColorData
        {
            get
            {
                return _job.GetPaper().ColorDataFor(_job.DensitometricMeasurementCondition);
            }
        }

        public EIllumObs IllumObs
        {
            get
            {
                return _job.GetIllumOBS();
            }
        }

        public EDensityStatus DensityStatus
        {
            get
            {
                return _job.GetDensityStatus();
            }
        }

        public ECalSpaceType CalSpaceType
        {
            get
            {
                return _job.GetCalibrationSpaceType();
            }
        }

        public string ProfileName
        {
            get { return _job.ProfilingTarget.Name; }
        }

        public eApertureType ApertureType
        {
            get { return _job.ProfilingTarget.Aperture; }
        }

        public bool IsTargetScrambled
        {
            get { return _job.ProfilingTarget.TargetScrambled; }
        }

        public string PagePromptTitle
        {
            get
            {
                return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Multi-Page Profile Chart");
            }
        }

        /// <summary>
        /// The localized format string takes the page number as {0} and the total as {1}. For
        /// example, pageNumber 2 and totalPages 3 fill in "page 2 of 3", provided the translation
        /// keeps both placeholders.
        /// </summary>
        public string GetPagePromptText(int pageNumber, int totalPages)
        {
            return string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Scanning a multi-page profile chart. Please place page {0} of {1} on the device"), pageNumber, totalPages);
        }
    }
}
