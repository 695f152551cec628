// Replacement for the maker's ATSIICore.IPressSheetAlignment, written from this program's calls.
namespace ATSIICore
{
    /// <summary>How a sheet lies on the press: alignment, offset from the edge (mm) and width (mm).</summary>
    public interface IPressSheetAlignment
    {
        ESheetAlignment GetPressSheetAlignment();
        double GetAlignmentOffsetMM();
        double GetSheetWidth();
    }
}
