// Replacement for the maker's ATSIICore.ESheetAlignment, written from this program's calls.
namespace ATSIICore
{
    /// <summary>
    /// How the sheet lies on the press: centred, or aligned to the left (drive side) edge at an
    /// offset from it (0 for against the edge), or to the right edge.
    /// </summary>
    public enum ESheetAlignment
    {
        Undefined = 0,
        Center = 1,
        eCenter = 1,
        CENTERED = 1,
        AlignCenter = 1,
        Left = 2,
        AlignLeftEdge = 2,
        EDGE_ALIGNMENT_LEFT = 2,
        LeftLead = 2,
        DriveSide = 2,
        Offset = 2,
        eOffset = 2,
        Right = 3,
    }
}
