// Replacement for the maker's ATSIICore.Driver.Commands.CommandTimeStamp, written from this program's calls: asks when the instrument was last calibrated (eight bytes, DateTime ticks).
namespace ATSIICore.Driver.Commands
{
    public class CommandTimeStamp : ATSIIDriverBase
    {
        public const string Name = "GetLastCalibrationTime";

        public CommandTimeStamp() : base(Name)
        {
        }
    }
}
