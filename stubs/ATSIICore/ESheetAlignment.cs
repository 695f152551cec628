// Replacement for the maker's ATSIICore.ESheetAlignment, written from this program's calls.
namespace ATSIICore
{
    /// <summary>How the sheet lies on the press: centred, against the (drive side/left) edge, or at an offset.</summary>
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
        Offset = 3,
        eOffset = 3,
        Right = 4,
    }
}
