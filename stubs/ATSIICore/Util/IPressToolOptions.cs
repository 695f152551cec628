// Replacement for the maker's ATSIICore.Util.IPressToolOptions, written from this program's calls.
namespace ATSIICore.Util
{
    /// <summary>
    /// Press tool settings about sheets: how many a job side may hold, whether they may be deleted,
    /// and the sheet alignment that overrides the job's.
    /// </summary>
    public interface IPressToolOptions
    {
        bool DisableDeleteBarcodedSheets { get; }
        bool DisableDeleteSheetButton { get; }
        int GetMaximumSheetsAllowedInJobPerSide();
        int GetSheetAlignmentPartialZoneOffset();
        int GetSheetAlignmentZoneOffset();
        bool IsSheetAlignmentCentered();
        bool IsSheetAlignmentOverrideEnabled();
    }
}
