// Replacement for the maker's ATSIICore.Driver.Commands.CommandGetBootErrors, written from this program's calls: asks for the errors found at power-up (a 16-bit count, then 16-bit codes).
namespace ATSIICore.Driver.Commands
{
    public class CommandGetBootErrors : ATSIIDriverBase
    {
        public const string Name = "GetBootErrors";

        public CommandGetBootErrors() : base(Name)
        {
        }
    }
}
