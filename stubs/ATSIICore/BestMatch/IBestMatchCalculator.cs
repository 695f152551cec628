// Replacement for the maker's ATSIICore.BestMatch.IBestMatchCalculator, written from this program's calls.
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSIICore.BestMatch
{
    public interface IBestMatchCalculator
    {
        IBestMatchResult Calculate(ColorData paper, CIELABCOORD targetLab, ColorData inkOnPaper);
    }
}
