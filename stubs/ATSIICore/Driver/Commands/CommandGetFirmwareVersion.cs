// Replacement for the maker's ATSIICore.Driver.Commands.CommandGetFirmwareVersion, written from this program's calls:
// asks the version of one firmware part ("VersionS" station, "VersionT" tracking, "VersionD" main processor).
namespace ATSIICore.Driver.Commands
{
    public class CommandGetFirmwareVersion : ATSIIDriverBase
    {
        public const string Name = "GetFirmwareVersion";

        private readonly string _versionCommand;

        public CommandGetFirmwareVersion(string versionCommand) : base(Name)
        {
            _versionCommand = versionCommand;
        }

        protected override byte[] GetParameters()
        {
            return TextParameter(_versionCommand);
        }
    }
}
