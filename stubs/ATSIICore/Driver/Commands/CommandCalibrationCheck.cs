// Replacement for the maker's ATSIICore.Driver.Commands.CommandCalibrationCheck, written from this program's calls:
// measures the calibration check target and compares it with the target file (the reply is the report text).
namespace ATSIICore.Driver.Commands
{
    public class CommandCalibrationCheck : ATSIIDriverBase
    {
        public const string Name = "CalibrationCheck";

        private readonly string _targetFileSpec;

        public CommandCalibrationCheck(string targetFileSpec) : base(Name)
        {
            _targetFileSpec = targetFileSpec;
        }

        protected override byte[] GetParameters()
        {
            return TextParameter(_targetFileSpec ?? string.Empty);
        }
    }
}
