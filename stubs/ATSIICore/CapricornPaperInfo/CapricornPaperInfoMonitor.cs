// Replacement for the maker's ATSIICore.CapricornPaperInfo.CapricornPaperInfoMonitor, written from this program's
// calls: before a measurement, makes sure the job has the paper reading it needs.
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;

namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>
    /// A measurement may start when the job needs no paper reading or has one. Else, while the
    /// instrument is connected and not measuring paper already, the paper measurement is launched
    /// and the measurement may start if it brought the reading.
    /// </summary>
    public class CapricornPaperInfoMonitor : IPaperInfoMonitor
    {
        private readonly ICapricornInstrumentConnectionWrapper _connection;
        private readonly ICapricornPaperInfoContainer _paperInfoContainer;
        private readonly ICapricornMeasurementMode _measurementMode;
        private readonly IMeasureCapricornPaperInfoLauncher _launcher;

        public CapricornPaperInfoMonitor(ICapricornInstrumentConnectionWrapper connection, ICapricornPaperInfoContainer paperInfoContainer,
            ICapricornMeasurementMode measurementMode, IMeasureCapricornPaperInfoLauncher launcher)
        {
            _connection = connection;
            _paperInfoContainer = paperInfoContainer;
            _measurementMode = measurementMode;
            _launcher = launcher;
        }

        public bool CheckIfPaperInfoAvailable()
        {
            if (!_paperInfoContainer.IsPaperMeasurementRequired() || _paperInfoContainer.IsCapricornPaperInfoAvailable())
            {
                return true;
            }
            if (_measurementMode.StationButtonMode == EStationButtonMode.PaperMeasurementMode)
            {
                return false;
            }
            if (_connection.IsConnected())
            {
                _launcher.Launch();
            }
            return _paperInfoContainer.IsCapricornPaperInfoAvailable();
        }

        /// <summary>The job and inks are those of the container; the check is the same.</summary>
        public bool CheckIfPaperInfoAvailable(Job job, Ink[] inks)
        {
            return CheckIfPaperInfoAvailable();
        }
    }
}
