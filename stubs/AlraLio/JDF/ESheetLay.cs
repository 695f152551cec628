// Replacement for the maker's AlraLio.JDF.ESheetLay, written from this program's calls.
namespace AlraLio.JDF
{
    /// <summary>The JDF SheetLay of ConventionalPrintingParams: the side the sheet is laid
    /// against (Left, Right or Center).</summary>
    public enum ESheetLay
    {
        DOLeft,
        DORight,
        DOCenter,
    }
}
