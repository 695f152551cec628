using ATSII.Measurement.CustomChart;
using ATSII.Measurement.ZoneControl;
using ATSIICore;
using ATSIICore.Errors;
using ATSIICore.Measurement;
using ATSIICore.Util;
using Instrument;

namespace ATSII.Measurement.ZoneControl
{
    public class ExactScanInstrumentHolder : IInstrumentHolder, System.IDisposable
    {
        private readonly ATSIICore.Measurement.ZoneControl.ExactScanConnectionCreator _connectionCreator;
        private readonly ZoneControlMeasurementConductor _measurementConductor;
        private readonly ATSIICore.Measurement.ICalibrate _exactCalibrate;
        private readonly ATSIICore.Util.IInstrumentOptions _instrumentOptions;
        private readonly ZoneControlDefaults _zoneControlDefaults;
        private readonly DoNothingInstrumentListenerManager _doNothingInstrumentListenerManager;

        public ExactScanInstrumentHolder(ATSIICore.Measurement.ZoneControl.ExactScanConnectionCreator connectionCreator,
                                         ZoneControlMeasurementConductor measurementConductor, ATSIICore.Measurement.ICalibrate exactCalibrate, ATSIICore.Util.IInstrumentOptions instrumentOptions)
        {
            _connectionCreator = connectionCreator;
            _measurementConductor = measurementConductor;
            _exactCalibrate = exactCalibrate;
            _instrumentOptions = instrumentOptions;
            // Built from the same options as the holder, so GetPolarized reflects the instrument
            // options this holder was given.
            _zoneControlDefaults = new ZoneControlDefaults(instrumentOptions);
            // Created once and returned on every call, in line with
            // IsSupportsInstrumentListenerManager reporting false.
            _doNothingInstrumentListenerManager = new DoNothingInstrumentListenerManager();
        }

        /// <summary>
        /// The connection creator backs six getters: reconnect, disconnect, instrument disconnect,
        /// handheld status, keep-alive stopper and connection creator.
        /// </summary>
        public IReconnectConnection GetReconnectConnection()
        {
            return _connectionCreator;
        }

        /// <summary>
        /// The conductor backs four getters, so request, requested-state, abort and initializer all
        /// act on one object.
        /// </summary>
        public IMeasurementRequest GetMeasurementRequest()
        {
            return _measurementConductor;
        }

        public IMeasurementHasBeenRequested GetMeasurementHasBeenRequested()
        {
            return _measurementConductor;
        }

        public IMeasurementAbort GetMeasurementAbort()
        {
            return _measurementConductor;
        }

        public IMeasurementIntializer GetMeasurementInitializer()
        {
            return _measurementConductor;
        }

        public ATSIICore.Measurement.IInstrumentDisconnect GetInstrumentDisconnect()
        {
            return _connectionCreator;
        }

        public ATSIICore.Measurement.ICalibrate GetCalibrate()
        {
            return _exactCalibrate;
        }

        public bool IsSupportsInstrumentListenerManager()
        {
            return false;
        }

        public IInstrumentListenerManager GetInstrumentListenerManager()
        {
            return _doNothingInstrumentListenerManager;
        }

        public global::Handheld.IHandheldConnectionStatus GetHandheldConnectionStatus()
        {
            return _connectionCreator;
        }

        public IKeepAliveStopper GetKeepAliveStopper()
        {
            return _connectionCreator;
        }

        public IEndOfTier GetEndOfTier()
        {
            return _zoneControlDefaults;
        }

        public ICalibrationCheckRequest GetCalibrationCheckRequest()
        {
            return _zoneControlDefaults;
        }

        public IPolarizedState GetPolarizedState()
        {
            return _zoneControlDefaults;
        }

        public ATSIICore.Measurement.IConnectionCreator GetConnectionCreator()
        {
            return _connectionCreator;
        }

        public IDisconnectConnection GetDisconnectConnection()
        {
            return _connectionCreator;
        }

        /// <summary>
        /// Returns a new instance on every call, so InstrumentName or PortNumber set on one result
        /// is not seen by later calls. Only StoreInformation writes through to the shared options.
        /// </summary>
        public IInstrumentData GetInstrumentData()
        {
            return new InstrumentExactData(_instrumentOptions);
        }

        public ICustomTargetScan GetCustomTargetScan()
        {
            return _zoneControlDefaults;
        }

        public IProfileRequest GetProfileRequest()
        {
            return _zoneControlDefaults;
        }

        public IVacuumDisabler GetVacuumDisabler()
        {
            return _zoneControlDefaults;
        }

        public IVacuumMotorControl GetVacuumMotorControl()
        {
            return _zoneControlDefaults;
        }

        public IVacuumHotKey GetVacuumHotKey()
        {
            return _zoneControlDefaults;
        }

        public ICalibrationCheck GetCalibrationCheck()
        {
            return _zoneControlDefaults;
        }

        /// <summary>
        /// Reaches the connection creator through GetConnectionCreator. The conductor and the
        /// calibrate object are not disposed here.
        /// </summary>
        public void Dispose()
        {
            GetConnectionCreator().Dispose();
        }
    }
}
