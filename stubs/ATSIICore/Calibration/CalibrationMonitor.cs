// Replacement for the maker's ATSIICore.Calibration.CalibrationMonitor, written from this program's calls.
using System;
using ATSIICore.Measurement;

namespace ATSIICore.Calibration
{
    /// <summary>
    /// Keeps the instrument calibrated: a calibration holds for a working shift (8 hours); when
    /// none was made in this session or the last one is older, the instrument is calibrated before
    /// the check passes.
    /// </summary>
    public class CalibrationMonitor : ICalibrationChecker
    {
        public static readonly TimeSpan CalibrationInterval = TimeSpan.FromHours(8);

        private readonly ICalibrate m_calibrate;
        private DateTime m_lastCalibration = DateTime.MinValue;

        public CalibrationMonitor(ICalibrate calibrate)
        {
            m_calibrate = calibrate;
        }

        public virtual bool CheckForCalibration()
        {
            if (DateTime.Now - m_lastCalibration < CalibrationInterval)
            {
                return true;
            }
            if (m_calibrate.SetupCalibration() && m_calibrate.Calibrate())
            {
                m_lastCalibration = DateTime.Now;
                return true;
            }
            return false;
        }
    }
}
