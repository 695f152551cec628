// P4: a replacement for the maker's type, written from this program's calls (skeleton; P4 fills it in).
namespace ATSIICore.Targets
{
    public enum ETargetType
    {
        GRAY_BALANCE,
        INK,
        OVERPRINT,
        PAPER,
        THREE_COLOR_OVERPRINT,
        eFourInk,
        eThreeInk,
        eTint,
        eTwoInk,
        k3ColorOverprint,
        kGrayBalance,
        kInk,
        kOverprint,
        kPaper,
    }
}
