// Replacement for the maker's ATSIICore.Driver.Commands.CommandLEDReset, written from this program's calls: turns the illuminator off.
namespace ATSIICore.Driver.Commands
{
    public class CommandLEDReset : ATSIIDriverBase
    {
        public const string Name = "LEDReset";

        public CommandLEDReset() : base(Name)
        {
        }
    }
}
