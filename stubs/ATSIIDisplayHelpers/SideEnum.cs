// Replacement for the maker's ATSIIDisplayHelpers.SideEnum, written from this program's calls.
namespace ATSIIDisplayHelpers
{
    /// <summary>
    /// A side of the sheet, as an index (front is 0).
    /// </summary>
    public enum SideEnum
    {
        FRONT = 0,
    }
}
