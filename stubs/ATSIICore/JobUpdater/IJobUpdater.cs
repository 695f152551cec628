// Replacement for the maker's ATSIICore.JobUpdater.IJobUpdater, written from this program's calls.
using System.Collections;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Sheets;

namespace ATSIICore.JobUpdater
{
    /// <summary>Saves the changes made to an open job into the data store.</summary>
    public interface IJobUpdater
    {
        void UpdateColorBars(Job job);
        void UpdateSheets(Job job);
        void UpdatePressAndInks(Job job, ArrayList alInkWellChangeInstructionsFront, ArrayList alInkWellChangeInstructionsBack,
                                ICollection coHandheldTargetColors);
        void UpdateSheetLength(IJobInfo jobInfo, double dSheetLength);
        void UpdateIsActualMode(IJobInfo jobInfo, bool bIsActualMode);
        void UpdateLockPatch(IJobInfo jobInfo, IJobSheetSide jobSheetSide, int iLockPatchIndex, double dLockPatchXPos,
                             double dLockPatchYPos, bool bIsBottomBar);
        void UpdateInkKeyOnOffStatus(IJobInfo jobInfo, IJobSheetSide jobSheetSide, EPatchManagedStatus[][] arrInkKeyOnOffStatus);
        void UpdateWideToleranceFactor(Job job);
        void UpdateInkWellsForMakeOK(IJobInfo jobInfo, InkWellsInterface inkWellsInterface, bool bIsFront);
    }
}
