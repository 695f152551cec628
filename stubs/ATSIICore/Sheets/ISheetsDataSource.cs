// Replacement for the maker's ATSIICore.Sheets.ISheetsDataSource, written from this program's calls.
using AlraLio.ColorEnumerations;
using ATSIICore.Jobs;

namespace ATSIICore.Sheets
{
    /// <summary>Keeps the measured sheets of jobs (numbered from 1 per side) and each side's sheet-state mode.</summary>
    public interface ISheetsDataSource
    {
        void AddSheet(IJobInfo jobInfo, IJobSheetSide jobSheetSide, Sheet sheet, int iSheetNumber);
        void UpdateIsMakeReadyMode(IJobInfo jobInfo, bool bIsMakeReadyMode, IJobSheetSide jobSheetSide);
        void UpdateSheetOnKeysOnOffStatusChange(int iJobID, int iSheetSideID, Sheet sheet, int iSheetNumber, ECalSpaceType calSpaceType);

        /// <summary>Stores the sheet's state, memo and scores again.</summary>
        void UpdateSheet(IJobInfo jobInfo, IJobSheetSide jobSheetSide, Sheet sheet, int iSheetNumber);

        /// <summary>Removes the sheet; the sheets after it move up one number when bRenumber is set.</summary>
        void DeleteSheet(IJobInfo jobInfo, IJobSheetSide jobSheetSide, int iSheetNumber, bool bRenumber);
    }
}
