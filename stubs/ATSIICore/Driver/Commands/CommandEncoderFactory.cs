// Replacement for the maker's ATSIICore.Driver.Commands.CommandEncoderFactory, written from this program's calls: makes
// the command streams that the calibration sends.
using System;

namespace ATSIICore.Driver.Commands
{
    public class CommandEncoderFactory
    {
        public virtual byte[] EncodeStartCal(DateTime time)
        {
            return new CommandStartCal(time).GetCommandStream();
        }

        public virtual byte[] EncodeGetLastCalibrationTime()
        {
            return new CommandTimeStamp().GetCommandStream();
        }
    }
}
