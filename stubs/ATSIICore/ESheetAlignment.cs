// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore
{
    public enum ESheetAlignment
    {
        AlignCenter,
        AlignLeftEdge,
        CENTERED,
        Center,
        DriveSide,
        EDGE_ALIGNMENT_LEFT,
        Left,
        LeftLead,
        Offset,
        Right,
        Undefined,
        eCenter,
        eOffset,
    }
}
