// Replacement for the maker's ATSIICore.Driver.Commands.CommandIsPolarized, written from this program's calls: asks whether the optics have a polarizing filter (one byte).
namespace ATSIICore.Driver.Commands
{
    public class CommandIsPolarized : ATSIIDriverBase
    {
        public const string Name = "IsPolarized";

        public CommandIsPolarized() : base(Name)
        {
        }
    }
}
