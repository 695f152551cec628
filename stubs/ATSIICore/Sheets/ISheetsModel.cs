// Replacement for the maker's ATSIICore.Sheets.ISheetsModel, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>The measured sheets of a job, per side.</summary>
    public interface ISheetsModel
    {
        /// <summary>The sheet at the index (0-based) on the current side, or null.</summary>
        Sheet GetSheet(int iIndex);

        /// <summary>The sheet at the index (0-based) on a side, or null.</summary>
        Sheet GetSheet(int iIndex, bool bIsFront);

        /// <summary>Whether the side's last sheet holds a measurement.</summary>
        bool HasValidLastObject(bool bIsFront);
    }
}
