using System;
using System.Collections.Generic;
using ColorBar;
using ATSIICore.Jobs;
using PressInterface;

namespace ATSII.Measurement.ZoneControl
{
    /// <summary>
    /// This is a helper class to hold any job dependent information that is needed
    /// during the scan loop.
    /// </summary>
    internal class ScanJobInfoHolder
    {
        /// <summary>
        /// All three fields are null until SetJobInfo is called.
        /// </summary>
        private IJobColorBarInformation _jobColorBarInformation;
        private IJobPressInfo _pressInfo;
        private JobContainer _jobContainer;

        /// <summary>
        /// Initializes the job object and colorbar information before starting a scan.
        /// </summary>
        /// <param name="jobColorBarInformation">Job-related colorbar information.</param>
        /// <param name="pressInfo">Job-related press information.</param>
        /// <param name="jobContainer">Job container.</param>
        public void SetJobInfo(IJobColorBarInformation jobColorBarInformation, IJobPressInfo pressInfo, JobContainer jobContainer)
        {
            _jobColorBarInformation = jobColorBarInformation;
            _pressInfo = pressInfo;
            _jobContainer = jobContainer;
        }
        
        /// <summary>
        /// Gets the Job object.
        /// </summary>
        /// <returns>Job object used in measurement.</returns>
        public Job GetJob()
        {
            return _jobContainer.GetJobDefinition();
        }

        /// <summary>
        /// Gets the container for the Job object.
        /// </summary>
        /// <returns>JobContainer used in measurement.</returns>
        public JobContainer GetJobContainer()
        {
            return _jobContainer;
        }

        /// <summary>
        /// Gets the number of expected patches based on the defined colorbar"
        /// </summary>
        /// <returns>The number of expected patches.</returns>
        public int GetNumberOfExpectedPatches()
        {
            // Only the first colour bar of the current side is used; an empty array throws.
            VerifyInitialized();
            // return the first offering from the orderedArray, which are the current side colorbars
            return _jobColorBarInformation.GetCurrentSideJobColorBarDefinitions()[0].PatchCount;
        }

        /// <summary>
        /// Gets the expected width of a colorbar patch.
        /// </summary>
        /// <returns>The double value of a colorbar patch width.</returns>
        public double GetColorbarPatchWidth()
        {
            VerifyInitialized();
            // there should only be 1 colorbar width if it's a strip
            return _jobColorBarInformation.GetCurrentSideJobColorBarDefinitions()[0].StandardWidth;
        }

        /// <summary>
        /// Gets the colorbar definition array.
        /// </summary>
        public ColorBarDefinition[] GetColorBarDefinitions()
        {
            VerifyInitialized();
            return _jobColorBarInformation.GetCurrentSideJobColorBarDefinitions();
        }

        /// <summary>
        /// No init check here: this throws if SetJobInfo was never called.
        /// </summary>
        public IPress GetPress()
        {
            return _pressInfo.JobPress;
        }

        /// <summary>
        /// These three properties use the job container directly and do not run VerifyInitialized.
        /// </summary>
        public IList<float> FrontStartingZones
        {
            get { return _jobContainer.FrontStartingZones; }
            set { _jobContainer.FrontStartingZones = value; }
        }

        public IList<float> BackStartingZones
        {
            get { return _jobContainer.BackStartingZones; }
            set { _jobContainer.BackStartingZones = value; }
        }

        public IList<Boolean> VerticalAlignments
        {
            get { return _jobContainer.VerticalAlignments; }
            set { _jobContainer.VerticalAlignments = value; }
        }

        private void VerifyInitialized()
        {
            // The job container is not checked, so calls that use it can still fail after passing
            // this check.
            if (_jobColorBarInformation == null || _pressInfo == null)
            {
                throw new ApplicationException("JobColorBarInformation or JobPressInfo was not initialized within the ScanJobInfoHolder object");
            }
        }
    }
}
