// Replacement for the maker's ATSIICore.Measurement.Vacuum, written from this program's calls: the vacuum table of the
// scanning instrument (its motor and its solenoid).
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;

namespace ATSIICore.Measurement
{
    /// <summary>
    /// VacuumEnabled follows what was last asked of the motor (the instrument switches it off by
    /// itself after a while, which the program then records). Switched on, the vacuum watcher's
    /// time starts (it switches the vacuum off again when the program's idle shutdown is on). When
    /// a command fails and errors are to be reported, the errors the instrument raised are broadcast.
    /// </summary>
    public class Vacuum
    {
        private readonly IErrorBroadcaster _errorBroadcaster;

        public Vacuum(IErrorBroadcaster errorBroadcaster)
        {
            _errorBroadcaster = errorBroadcaster;
        }

        public bool VacuumEnabled { get; set; }

        public void EnableVacuum(ThreadSafeInstrument instrument, bool bEnable, bool bReportErrors)
        {
            if (Send(instrument, DriverCommand.EnableVacuum, bEnable, bReportErrors))
            {
                VacuumEnabled = bEnable;
                if (bEnable)
                {
                    VacuumWatcher.GetInstance().Start();
                }
            }
        }

        public void EnableVacuumSolenoid(ThreadSafeInstrument instrument, bool bEnable)
        {
            Send(instrument, DriverCommand.EnableVacuumSolenoid, bEnable, false);
        }

        private bool Send(ThreadSafeInstrument instrument, string command, bool bEnable, bool bReportErrors)
        {
            if (instrument == null || !instrument.IsConnected())
            {
                return false;
            }
            bool sent = instrument.SendAndReceiveDoNotCareAboutResponse(
                new DriverCommand(command, bEnable ? (byte)1 : (byte)0).GetCommandStream(), bReportErrors);
            if (!sent && bReportErrors && _errorBroadcaster.HasErrors())
            {
                _errorBroadcaster.BroadcastErrors(false);
            }
            return sent;
        }
    }
}
