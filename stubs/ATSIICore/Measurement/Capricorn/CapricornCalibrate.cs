// Replacement for the maker's ATSIICore.Measurement.Capricorn.CapricornCalibrate, written from this program's calls:
// calibrates the Capricorn instrument on its calibration plaque.
using AlraLio.XdsIII;
using ATSII.EditableTargets;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;

namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>
    /// Asks the user to put the instrument on its plaque, then calibrates it (with the current
    /// time as its calibration time). A failure is added as a user error and broadcast.
    /// </summary>
    public class CapricornCalibrate : ICalibrate
    {
        private readonly ICapricornInstrumentConnectionWrapper _connection;
        private readonly IKeepAliveStopper _keepAliveStopper;
        private readonly IErrorBroadcaster _errorBroadcaster;
        private readonly SimpleResultErrorChecker _errorChecker;
        private readonly IUserErrorAdder _userErrorAdder;
        private readonly CommandEncoderFactory _commandEncoderFactory;
        private readonly TestableDateTime _dateTime;
        private readonly IShowerHolder _showerHolder;

        public CapricornCalibrate(ICapricornInstrumentConnectionWrapper connection, IKeepAliveStopper keepAliveStopper,
            IErrorBroadcaster errorBroadcaster, SimpleResultErrorChecker errorChecker, IUserErrorAdder userErrorAdder,
            CommandEncoderFactory commandEncoderFactory, TestableDateTime dateTime, IShowerHolder showerHolder)
        {
            _connection = connection;
            _keepAliveStopper = keepAliveStopper;
            _errorBroadcaster = errorBroadcaster;
            _errorChecker = errorChecker;
            _userErrorAdder = userErrorAdder;
            _commandEncoderFactory = commandEncoderFactory;
            _dateTime = dateTime;
            _showerHolder = showerHolder;
        }

        public bool SetupCalibration()
        {
            return _connection.IsConnected();
        }

        public bool Calibrate()
        {
            if (!_connection.IsConnected())
            {
                return false;
            }
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            if (_showerHolder != null && _showerHolder.Shower != null
                && !_showerHolder.Shower.PopupOkCancelMessageBoxWithTitle(
                    resources.GetString("Calibrate Instrument"), resources.GetString("Calibrating")))
            {
                return false;
            }
            SimpleResult result = _connection.SendAndReceive(_commandEncoderFactory.EncodeStartCal(_dateTime.Now), 0, 30000);
            SimpleResultErrorChecker.Error error = _errorChecker.GetError(result);
            if (error == null)
            {
                return true;
            }
            _userErrorAdder.AddUserError(new UserError(resources.GetString("Calibration failed."), error.Details));
            _errorBroadcaster.BroadcastErrors(false);
            return false;
        }
    }
}
