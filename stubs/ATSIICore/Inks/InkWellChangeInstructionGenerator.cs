// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore.Inks
{
    public class InkWellChangeInstructionGenerator
    {
    }
}
