// Replacement for the maker's ATSIICore.Targets.ETargetType, written from this program's calls.
namespace ATSIICore.Targets
{
    /// <summary>
    /// What a target edits: an ink (solid with its tints), an overprint of two or three inks, a
    /// gray balance patch, or the paper. Spellings of one kind share its number; targets read
    /// from a file may also be a single tint or a four-ink patch.
    /// </summary>
    public enum ETargetType
    {
        INK = 0,
        kInk = INK,
        OVERPRINT = 1,
        kOverprint = OVERPRINT,
        eTwoInk = OVERPRINT,
        THREE_COLOR_OVERPRINT = 2,
        k3ColorOverprint = THREE_COLOR_OVERPRINT,
        eThreeInk = THREE_COLOR_OVERPRINT,
        GRAY_BALANCE = 3,
        kGrayBalance = GRAY_BALANCE,
        PAPER = 4,
        kPaper = PAPER,
        eTint = 5,
        eFourInk = 6,
    }
}
