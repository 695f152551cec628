/*
 * Bundles what one color-region measurement needs: the expected and measured color bar segments,
 * plus the job's ink wells, paper, illuminant/observer, density status, calibration space and a
 * density-only flag. Three constructors pull the job-level values from IJobColorBarInformation and
 * differ only in how the expected segment is chosen. The fourth constructor takes every value
 * directly. All properties have public setters, so callers can replace any value after
 * construction.
 */
using ATSIICore;
using ATSIICore.Inks;
using ColorBar;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.AlignmentDetection
{
    public class CurrentColorRegionObjects
    {
        public IColorBarSegment ExpectedCBSegment { get; set; }
        public InkWellsInterface InkWells { get; set; }
        public ColorData ExpectedPaper { get; set; }
        public EIllumObs IllumObs { get; set; }
        public EDensityStatus DensityStatus { get; set; }
        public IMeasuredColorBarSegment MeasuredColorBarSegment { get; set; }
        public bool DensityOnly { get; set; }
        public ECalSpaceType CalSpaceType { get; set; }

        /// <summary>
        /// Picks the sub-segment at taskIndex from the color bar of the current side's definition
        /// 0.
        /// </summary>
        public CurrentColorRegionObjects(int taskIndex, IJobColorBarInformation jobColorBarInformation, IMeasuredColorBarSegment measuredColorBarSegment, bool densityOnly)
        {
            // Definition index 0 is always used, so taskIndex selects only among that definition's
            // sub-segments.
            ExpectedCBSegment = jobColorBarInformation.GetCurrentSideJobColorBarDefinition(0).ColorBarSegment.GetColorBarSegments()[taskIndex];
            InkWells = jobColorBarInformation.JobInkWells;
            ExpectedPaper = jobColorBarInformation.CurrentSideJobPaper;
            IllumObs = jobColorBarInformation.JobIllumObs;
            DensityStatus = jobColorBarInformation.JobDensityStatus;
            MeasuredColorBarSegment = measuredColorBarSegment;
            DensityOnly = densityOnly;
            CalSpaceType = jobColorBarInformation.GetCalibrationSpaceType();
        }

        /// <summary>
        /// The caller supplies the expected segment, and the remaining values come from the job
        /// information.
        /// </summary>
        public CurrentColorRegionObjects(IJobColorBarInformation jobColorBarInformation, IColorBarSegment expectedCBSegment, IMeasuredColorBarSegment measuredColorBarSegment, bool densityOnly)
        {
            ExpectedCBSegment = expectedCBSegment;
            InkWells = jobColorBarInformation.JobInkWells;
            ExpectedPaper = jobColorBarInformation.CurrentSideJobPaper;
            IllumObs = jobColorBarInformation.JobIllumObs;
            DensityStatus = jobColorBarInformation.JobDensityStatus;
            MeasuredColorBarSegment = measuredColorBarSegment;
            DensityOnly = densityOnly;
            CalSpaceType = jobColorBarInformation.GetCalibrationSpaceType();
        }

        /// <summary>
        /// Uses the whole color bar segment of definition 0 rather than one of its sub-segments.
        /// </summary>
        public CurrentColorRegionObjects(IJobColorBarInformation jobColorBarInformation, IMeasuredColorBarSegment measuredColorBarSegment, bool densityOnly)
        {
            ExpectedCBSegment = jobColorBarInformation.GetCurrentSideJobColorBarDefinition(0).ColorBarSegment;
            InkWells = jobColorBarInformation.JobInkWells;
            ExpectedPaper = jobColorBarInformation.CurrentSideJobPaper;
            IllumObs = jobColorBarInformation.JobIllumObs;
            DensityStatus = jobColorBarInformation.JobDensityStatus;
            MeasuredColorBarSegment = measuredColorBarSegment;
            DensityOnly = densityOnly;
            CalSpaceType = jobColorBarInformation.GetCalibrationSpaceType();
        }

        /// <summary>
        /// Builds without a job information object: every value, including ink wells and paper, is
        /// passed in.
        /// </summary>
        public CurrentColorRegionObjects(IColorBarSegment expectedCBSegment, InkWellsInterface inkWells, ColorData expectedPaper, EIllumObs illumObs, EDensityStatus densityStatus, IMeasuredColorBarSegment measuredColorBarSegment, bool densityOnly, ECalSpaceType calSpaceType)
        {
            ExpectedCBSegment = expectedCBSegment;
            InkWells = inkWells;
            ExpectedPaper = expectedPaper;
            IllumObs = illumObs;
            DensityStatus = densityStatus;
            MeasuredColorBarSegment = measuredColorBarSegment;
            DensityOnly = densityOnly;
            CalSpaceType = calSpaceType;
        }
    }
}
