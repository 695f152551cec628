// Replacement for the maker's ATSIICore.Driver.Commands.CommandGetApertureSize, written from this program's calls: asks for the optics' aperture (two bytes, an EApertureSize value).
namespace ATSIICore.Driver.Commands
{
    public class CommandGetApertureSize : ATSIIDriverBase
    {
        public const string Name = "GetApertureSize";

        public CommandGetApertureSize() : base(Name)
        {
        }
    }
}
