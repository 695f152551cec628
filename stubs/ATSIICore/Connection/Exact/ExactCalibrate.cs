// Replacement for the maker's ATSIICore.Connection.Exact.ExactCalibrate, written from this program's calls.
using ATSIICore.Measurement;

namespace ATSIICore.Connection.Exact
{
    /// <summary>
    /// Calibrates an eXact device through its command interface.
    /// </summary>
    public class ExactCalibrate : ICalibrate
    {
        private readonly IInstrumentConnectionAries _connection;

        public ExactCalibrate(IInstrumentConnectionAries connection)
        {
            _connection = connection;
        }

        public bool SetupCalibration()
        {
            return _connection != null && _connection.IsDeviceConnected();
        }

        public bool Calibrate()
        {
            return SetupCalibration() && !string.IsNullOrEmpty(_connection.SendCommand("Calibrate Start"));
        }
    }
}
