/*
 * Gives fixed answers for optional instrument interfaces under zone control. Only the polarization
 * flag comes from configuration, read from the instrument options on each call. Everything else
 * reports success or availability without acting. IsConnected and IsVacuumEnabled return true,
 * calibration checks pass with status 0, profile requests succeed, and custom target scans return
 * false. Listener add and remove methods keep no reference to the delegate, so handlers registered
 * here are never invoked by this class.
 */
using ATSII.Measurement.CustomChart;
using ATSII.Profile;
using ATSII.Profile.Data;
using ATSIICore.Util;

namespace ATSII.Measurement.ZoneControl
{
    /// <summary>
    /// This is an implementation of a fair number of optional
    /// instrument interfaces that do not apply to Zone Control. This
    /// is just a convenience class to see all such deviations from the
    /// standard instrument holder package that is used for non-Zone Control
    /// applications.
    /// </summary>
    internal class ZoneControlDefaults : IProfileRequest,
        ATSIICore.Measurement.IIsConnected, IPolarizedState, IEndOfTier, 
        ICustomTargetScan, ICalibrationCheckRequest, IVacuumMotorControl, IVacuumDisabler, IVacuumHotKey, ICalibrationCheck
    {
        private readonly IInstrumentOptions _instrumentOptions;

        internal ZoneControlDefaults(IInstrumentOptions instrumentOptions)
        {
            _instrumentOptions = instrumentOptions;
        }

        #region IPolarizedState Members
        public bool GetPolarized()
        {
            return _instrumentOptions.IsPolarizedSystem();
        }

        #endregion

        #region IEndOfTier Members

        public void SetEndOfTierCompleteEvent()
        {
            // Does nothing, so a caller waiting on end-of-tier is not signalled from here.
            return; // not required by the zone control
        }

        #endregion

        #region ICustomTargetScan Members

        public bool RequestCustomTargetScan(ICustomTargetInputInformation customTargetInputInfo,
                                            ref bool wasCancelled)
        {
            // Returns false without writing wasCancelled, so the caller's variable keeps the value
            // it passed in.
            return false; // nothing to implement at this level
        }

        #endregion

        #region ICalibrationCheckRequest Members

        public bool CalibrationCheck(string strTargetFileSpec, ref string strReport, ref int iStatusCode)
        {
            // The status is forced to 0 and the result is true. strReport is not written, so the
            // caller's report text is left unchanged.
            iStatusCode = 0;
            return true; // nothing to implement
        }



        #endregion

        #region IIsConnected Members

        /// <summary>
        /// Reports connected regardless of the instrument's actual state.
        /// </summary>
        public bool IsConnected()
        {
            return true;
        }

        #endregion

        #region IProfileRequest Members

        public EApertureSize GetEApertureSize()
        {
            // A fixed small aperture is reported.
            return EApertureSize.SMALL;
        }

        public bool RequestProfilePatches(ProfileTarget expectedProfile, ref bool bIsCanceled)
        {
            // Reports success without measuring anything and leaves bIsCanceled unchanged.
            return true;
        }

        /// <summary>
        /// This method and the other add/remove listener methods below discard the delegate.
        /// </summary>
        public void AddProfilingMeasurementFinishedListener(AlraLio.Utility.GenericEventHandler del)
        {
        }

        public void RemoveProfilingMeasurementFinishedListener(AlraLio.Utility.GenericEventHandler del)
        {
        }

        public void AddProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del)
        {
        }

        public void RemoveProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del)
        {
        }

        public void AddProfilingMeasurementAbortListener(AlraLio.Utility.GenericEventHandler del)
        {
        }

        public void RemoveProfilingMeasurementAbortListener(AlraLio.Utility.GenericEventHandler del)
        {
        }

        public void AddCalibrationCheckFinishedListener(CalibrationCheckFinishedDelegate del)
        {
        }

        public void RemoveCalibrationCheckFinishedListener(CalibrationCheckFinishedDelegate del)
        {
        }

        public void AddCalibrationCheckStartedListener(CalibrationCheckStartedDelegate del)
        {
        }

        public void RemoveCalibrationCheckStartedListener(CalibrationCheckStartedDelegate del)
        {
        }

        public void AddCalibrationCheckAbortedListener(CalibrationCheckAbortDelegate del)
        {
        }

        public void RemoveCalibrationCheckAbortedListener(CalibrationCheckAbortDelegate del)
        {
        }
        #endregion

        public void EnableVacuum(bool bEnableVacuum)
        {
            // For this feature is not implented yet. 
        }

        public bool IsVacuumEnabled()
        {
            // Reports true even though EnableVacuum and DisableVacuum change nothing.
            return true;
        }

        public void DisableVacuum()
        {
            // For this feature is not implented yet. 
        }


        public void SetVacuumHotKey(ATSII.Instrument.VacuumHotKeyHelper vacuumHotKey)
        {
        }
    }
}
