// P4: a replacement for the maker's type, written from this program's calls (skeleton; P4 fills it in).
namespace ATSIICore.BestMatch
{
    public class PatchMeasured
    {
    }
}
