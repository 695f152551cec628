// Replacement for the maker's ColorRegionViewer.ShiftToExpected.ShiftToExpectedModel, written from this program's calls.
using System;
using ATSIICore.Sheets;
using AlraLio.UI.Scalable.Control.ColorRegion;
using AlraLio.Utility.Logging;
using ColorBar;
using GenericGUI;

namespace ColorRegionViewer.ShiftToExpected
{
    /// <summary>
    /// Shift to expected for a scan placed by a lock patch: the measured patches move by the
    /// distance between a measured patch and the expected patch the user says it is; saving moves
    /// the bar's lock patch by as much, deletes the misplaced scan (after asking), tells the job and
    /// closes the view.
    /// </summary>
    public class ShiftToExpectedModel : IShiftToExpectedModel
    {
        private readonly LockPatchModifier m_lockPatchModifier;
        private readonly ColorRegionModifier m_regionModifier;
        private readonly ATSIIScanLoggerInstance m_logger;
        private readonly IDeleteSheetModel m_deleteSheetModel;
        private readonly Shower m_shower;
        private readonly ICloseRequestor m_closeRequestor;
        private readonly IShiftToExpectedUpdater m_updater;
        private readonly ColorBarDefinition m_colorbar;
        private int m_iShift;

        private const string SHIFT_TO_EXPECTED = "Shift to expected";
        private const string DELETE_SHEET_QUESTION =
            "The scanned sheet was placed by the wrong lock patch and will be deleted; scan it again afterwards. Save the shift?";

        public event Action<bool> eAvailable;
        public event Action<ColorRegionWeightedObjectArrayList> eMeasuredShifted;
        public event Action<bool> eSavable;

        public ShiftToExpectedModel(LockPatchModifier lockPatchModifier, ColorRegionModifier regionModifier, ATSIIScanLoggerInstance logger,
                                    IDeleteSheetModel deleteSheetModel, Shower shower, ICloseRequestor closeRequestor,
                                    IShiftToExpectedUpdater updater, ColorBarDefinition colorbar)
        {
            m_lockPatchModifier = lockPatchModifier;
            m_regionModifier = regionModifier;
            m_logger = logger;
            m_deleteSheetModel = deleteSheetModel;
            m_shower = shower;
            m_closeRequestor = closeRequestor;
            m_updater = updater;
            m_colorbar = colorbar;
        }

        /// <summary>
        /// Offers shift to expected when the scan was placed by a lock patch on the bar.
        /// </summary>
        void IShiftToExpectedModel.Initialize()
        {
            bool bAvailable = m_lockPatchModifier.HasLockPatch && m_colorbar != null && m_colorbar.PatchCount > 0;
            Raise(eAvailable, bAvailable);
            Raise(eSavable, false);
        }

        public void ShiftToExpected(int iMeasuredIndex, int iExpectedIndex)
        {
            m_iShift = iExpectedIndex - iMeasuredIndex;
            Action<ColorRegionWeightedObjectArrayList> shifted = eMeasuredShifted;
            if (shifted != null)
                shifted(m_regionModifier.MoveLockPatchTo(m_regionModifier.LockPatchIndex + m_iShift));
            Raise(eSavable, m_iShift != 0);
        }

        public void Save()
        {
            if (m_iShift == 0)
                return;
            if (!m_shower.PopupYesNoMessageBox(DELETE_SHEET_QUESTION, SHIFT_TO_EXPECTED))
                return;

            long newIndex = Math.Max(0, (long)m_lockPatchModifier.LockPatchIndex + m_iShift);
            m_logger.LogWarning(string.Format("Shift to expected moved the lock patch from {0} to {1}.", m_lockPatchModifier.LockPatchIndex, newIndex));
            m_lockPatchModifier.SetLockPatchIndex((uint)newIndex);
            m_deleteSheetModel.DeleteLastSheet();
            m_iShift = 0;
            m_updater.OnShiftToExpectedSaved();
            m_closeRequestor.RequestClose();
        }

        private static void Raise(Action<bool> handler, bool bValue)
        {
            if (handler != null)
                handler(bValue);
        }
    }
}
