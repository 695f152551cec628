// Replacement for the maker's ATSIICore.Driver.Commands.CommandGetIsOpticsTypeValid, written from this program's calls: asks whether the optics match the head (one byte, non-zero when they do).
namespace ATSIICore.Driver.Commands
{
    public class CommandGetIsOpticsTypeValid : ATSIIDriverBase
    {
        public const string Name = "GetIsOpticsTypeValid";

        public CommandGetIsOpticsTypeValid() : base(Name)
        {
        }
    }
}
