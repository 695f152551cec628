/*
 * Fixed, device-independent answers for the Capricorn instrument across ten interfaces. Listener
 * registration, vacuum control, calibration checks, profiling and custom scans each either do
 * nothing or return a constant. The only state is the optics type given to the public constructor,
 * and only GetPolarized reads it. CapricornInstrumentHolder hands out this single object for nine
 * of these roles.
 */
using ATSII.Measurement.CustomChart;
using ATSII.Profile.Data;
using ATSII.Util;
using ColorBar;
using Instrument;
using AlraLio.ColorEnumerations;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Inks;
using ATSII.Instrument;
using ATSIICore.Jobs;
using AlraLio.Utility;

namespace ATSII.Measurement.Capricorn
{
    public class CapricornDefaults :
        IProfileRequest,
        IIsConnected,
        ICalibrationCheckRequest,
        IVacuumMotorControl,
        IVacuumDisabler,
        ICalibrationCheck,
        IVacuumHotKey,
        IPolarizedState,
        IEndOfTier,
        ICustomTargetScan
    {
        /// <summary>
        /// Set only by the public constructor; the protected constructor leaves it null.
        /// </summary>
        private readonly IInstrumentOpticsType _opticsType;

        public CapricornDefaults(IInstrumentOpticsType opticsType)
        {
            _opticsType = opticsType;
        }

        public void EnableVacuum(bool bEnableVacuum)
        {
            return;
        }

        /// <summary>
        /// None of the add/remove listener methods keeps the delegate, so a registered listener is
        /// never called from this class.
        /// </summary>
        public void AddCalibrationCheckFinishedListener(CalibrationCheckFinishedDelegate del)
        {
            return;
        }

        public void RemoveCalibrationCheckFinishedListener(CalibrationCheckFinishedDelegate del)
        {
            return;
        }

        public void AddCalibrationCheckStartedListener(CalibrationCheckStartedDelegate del)
        {
            return;
        }

        public void RemoveCalibrationCheckStartedListener(CalibrationCheckStartedDelegate del)
        {
            return;
        }

        public void AddCalibrationCheckAbortedListener(CalibrationCheckAbortDelegate del)
        {
            return;
        }

        /// <summary>
        /// Always reports the small aperture, whatever the optics type.
        /// </summary>
        public EApertureSize GetEApertureSize()
        {
            return EApertureSize.SMALL;
        }

        /// <summary>
        /// Reports success at once and leaves bIsCanceled as passed in; no patches are requested or
        /// measured.
        /// </summary>
        public bool RequestProfilePatches(ProfileTarget expectedProfile, ref bool bIsCanceled)
        {
            return true;
        }

        public void AddProfilingMeasurementFinishedListener(GenericEventHandler del)
        {
            return;
        }

        public void RemoveProfilingMeasurementFinishedListener(GenericEventHandler del)
        {
            return;
        }

        public void AddProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del)
        {
            return;
        }

        public void RemoveProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del)
        {
            return;
        }

        public void AddProfilingMeasurementAbortListener(GenericEventHandler del)
        {
            return;
        }

        /// <summary>
        /// Always true; no connection state is checked.
        /// </summary>
        public bool IsConnected()
        {
            return true;
        }

        /// <summary>
        /// Leaves _opticsType null, so GetPolarized only works on instances built through the
        /// public constructor.
        /// </summary>
        protected CapricornDefaults()
        {
        }

        public void RemoveProfilingMeasurementAbortListener(GenericEventHandler del)
        {
            return;
        }

        public void RemoveCalibrationCheckAbortedListener(CalibrationCheckAbortDelegate del)
        {
            return;
        }


        /// <summary>
        /// Always true; EnableVacuum and DisableVacuum keep no state that could change this answer.
        /// </summary>
        public bool IsVacuumEnabled()
        {
            return true;
        }


        public void DisableVacuum()
        {
            return;
        }


        /// <summary>
        /// Sets the status code to 0 and returns success without reading the target file; strReport
        /// keeps whatever value it came in with.
        /// </summary>
        public bool CalibrationCheck(string strTargetFileSpec, ref string strReport, ref int iStatusCode)
        {
            iStatusCode = 0;
            return true;
        }


        public void SetVacuumHotKey(VacuumHotKeyHelper vacuumHotKey)
        {
            return;
        }


        /// <summary>
        /// True only for a polarized densitometer; every other optics type reads as unpolarized.
        /// </summary>
        public bool GetPolarized()
        {
            return _opticsType.InstrumentOpticsType == EOpticsType.PolarizedDensitometer;
        }


        public void SetEndOfTierCompleteEvent()
        {
        }


        /// <summary>
        /// Always reports that no custom target scan took place, and leaves wasCancelled untouched.
        /// </summary>
        public bool RequestCustomTargetScan(ICustomTargetInputInformation customTargetInputInfo, ref bool wasCancelled)
        {
            return false;
        }
    }
}
