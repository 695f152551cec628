// Replacement for the maker's PressInterface.ESheetSide, written from this program's calls.
namespace PressInterface
{
    /// <summary>
    /// A side of the sheet (the index a job keeps for its acting side).
    /// </summary>
    public enum ESheetSide
    {
        eSheetFront = 0,
    }
}
