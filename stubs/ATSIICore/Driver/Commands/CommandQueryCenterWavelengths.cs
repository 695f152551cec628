// Replacement for the maker's ATSIICore.Driver.Commands.CommandQueryCenterWavelengths, written from this program's calls: has the instrument send the centre wavelengths of its bands.
namespace ATSIICore.Driver.Commands
{
    public class CommandQueryCenterWavelengths : ATSIIDriverBase
    {
        public const string Name = "QueryCenterWavelengths";

        public CommandQueryCenterWavelengths() : base(Name)
        {
        }
    }
}
