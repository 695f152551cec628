// P6: a replacement for the maker's type, written from this program's calls (skeleton; P6 fills it in).
namespace ATSIICore.Driver.Commands
{
    public class CommandGetIsOpticsTypeValid
    {
    }
}
