// Replacement for the maker's ColorBar.EAlignment, written from this program's calls.
namespace ColorBar
{
    /// <summary>
    /// How a colour bar is placed against the sheet (the edge or centre it is registered to), or
    /// that it runs vertically; Auto lets pattern recognition find out.
    /// </summary>
    public enum EAlignment
    {
        Left = 0,
        ePressRegistrationAlignmentLeft = Left,
        Right = 1,
        Center = 2,
        ePressRegistrationAlignmentCenter = Center,
        Auto = 3,
        ALIGNMENT_VERTICAL = 4,
    }
}
