// Replacement for the maker's ATSIICore.Sheets.SheetsTracker, written from this program's calls.
using System.Collections.Generic;
using ATSIICore.Jobs;
using ColorBar;

namespace ATSIICore.Sheets
{
    /// <summary>
    /// Keeps the stored sheets of the open job in step with what happens to them: which sheet of
    /// the current side is the OK sheet, memos and scores, deletions, ink key changes.
    /// </summary>
    public class SheetsTracker
    {
        private const int NO_OK_SHEET = -1;

        private readonly ISheetsDataSource m_sheetsDataSource;
        private SheetStateController m_sheetStateController;
        private IOkSheetBusinessLogic m_okSheetBusinessLogic;
        private SheetsModel m_sheetsModel;
        private IJobInfo m_jobInfo;
        private IJobSheetSide m_jobSheetSide;
        private int m_iOkSheetNumber = NO_OK_SHEET;

        /// <summary>For trackers that answer for themselves (mocks).</summary>
        protected SheetsTracker()
        {
        }

        public SheetsTracker(ISheetsDataSource sheetsDataSource)
        {
            m_sheetsDataSource = sheetsDataSource;
        }

        public virtual void ReInit(SheetStateController sheetStateController, IOkSheetBusinessLogic okSheetBusinessLogic, SheetsModel sheetsModel,
                                   IJobInfo jobInfo, IJobSheetSide jobSheetSide)
        {
            m_sheetStateController = sheetStateController;
            m_okSheetBusinessLogic = okSheetBusinessLogic;
            m_sheetsModel = sheetsModel;
            m_jobInfo = jobInfo;
            m_jobSheetSide = jobSheetSide;
            UpdateOkSheetNumberForTracker();
        }

        public virtual SheetsModel GetSheetsModelVisitor
        {
            get { return m_sheetsModel; }
        }

        public virtual bool IsSheetFront()
        {
            return m_jobSheetSide == null || m_jobSheetSide.IsSheetFront();
        }

        public virtual bool HasOkSheet()
        {
            return GetOkSheetNumber() != NO_OK_SHEET;
        }

        /// <summary>The number (1-based) of the OK sheet of the current side, or -1.</summary>
        public virtual int GetOkSheetNumber()
        {
            return m_iOkSheetNumber;
        }

        /// <summary>Finds the OK sheet of the current side again (after the side changed).</summary>
        public virtual void UpdateOkSheetNumberForTracker()
        {
            m_iOkSheetNumber = NO_OK_SHEET;
            if (m_sheetsModel == null)
            {
                return;
            }
            for (int i = 0; i < m_sheetsModel.GetNumOfElement(); i++)
            {
                Sheet sheet = m_sheetsModel.GetSheet(i);
                if (sheet != null && sheet.GetState() == ESheetState.OkSheet)
                {
                    m_iOkSheetNumber = i + 1;
                    return;
                }
            }
        }

        /// <summary>
        /// Makes the sheet (the one shown now) the OK sheet of its side: the targets are set from
        /// it, and the sheet that was the OK sheet before goes back to production.
        /// </summary>
        public virtual void SetAsOkSheet(int iSheetNumber)
        {
            if (m_iOkSheetNumber != NO_OK_SHEET && m_iOkSheetNumber != iSheetNumber)
            {
                SetSheetState(m_iOkSheetNumber, ESheetState.Production);
            }
            SetSheetState(iSheetNumber, ESheetState.OkSheet);
            m_iOkSheetNumber = iSheetNumber;
            if (m_okSheetBusinessLogic != null)
            {
                m_okSheetBusinessLogic.SetCurrentSheetAsOKSheet();
            }
        }

        /// <summary>Before a sheet is deleted: deleting the OK sheet puts the targets back.</summary>
        public virtual void UpdateTarTolsWrapperForSheetDeleted(int iSheetNumber)
        {
            if (iSheetNumber == m_iOkSheetNumber && m_okSheetBusinessLogic != null)
            {
                m_okSheetBusinessLogic.OKSheetDeleted();
            }
        }

        /// <summary>A sheet was deleted: it leaves the data store (the later ones move up when the count shrank).</summary>
        public virtual void DeleteSheetNumber(int iSheetNumber, bool bUpdateSheetNumbers)
        {
            if (m_sheetsDataSource != null && m_jobInfo != null)
            {
                m_sheetsDataSource.DeleteSheet(m_jobInfo, m_jobSheetSide, iSheetNumber, bUpdateSheetNumbers);
            }
            UpdateOkSheetNumberForTracker();
        }

        public virtual void SetSheetMemo(string strSheetMemo, int iSheetNumber)
        {
            Sheet sheet = GetSheet(iSheetNumber);
            if (sheet != null)
            {
                sheet.SheetMemo = strSheetMemo;
                Store(sheet, iSheetNumber);
            }
        }

        public virtual void SetSheetScores(int iSheetNumber, string strJson)
        {
            Sheet sheet = GetSheet(iSheetNumber);
            if (sheet != null)
            {
                sheet.JsonString = strJson;
                Store(sheet, iSheetNumber);
            }
        }

        public virtual void SetSheetVisualScores(int iSheetNumber, string strJson)
        {
            Sheet sheet = GetSheet(iSheetNumber);
            if (sheet != null)
            {
                sheet.VisualScoresJson = strJson;
                Store(sheet, iSheetNumber);
            }
        }

        /// <summary>Patches whose ink key is now off in their zone no longer count (and the others count again).</summary>
        public virtual void UpdateSheetInMemoryOnKeysOnOffStatusChange(InkWellKeyStatusTracker inkWellKeyStatusTracker, Sheet sheet)
        {
            if (inkWellKeyStatusTracker == null || sheet == null)
            {
                return;
            }
            EPatchManagedStatus[][] status = inkWellKeyStatusTracker.GetInkKeyStatus();
            // Every measured patch, those switched off before too (GetAllZones leaves them out).
            foreach (KeyValuePair<int, MeasuredColorBarSegment[]> zone in sheet.Zones)
            {
                foreach (MeasuredColorBarSegment segment in zone.Value)
                {
                    for (int i = 0; segment != null && i < segment.Count; i++)
                    {
                        PatchMeasured patch = segment[i];
                        if (patch != null)
                        {
                            patch.Enabled = !IsKeyOff(status, patch.GetInkwellsForPatch(), patch.ZoneNumber);
                        }
                    }
                }
            }
        }

        /// <summary>Stores the sheet again after its ink keys changed.</summary>
        public virtual void UpdateSheetInDBOnKeysOnOffStatusChange(Sheet sheet)
        {
            if (m_sheetsModel == null)
            {
                return;
            }
            for (int i = 0; i < m_sheetsModel.GetNumOfElement(); i++)
            {
                if (ReferenceEquals(m_sheetsModel.GetSheet(i), sheet))
                {
                    Store(sheet, i + 1);
                    return;
                }
            }
        }

        private static bool IsKeyOff(EPatchManagedStatus[][] status, int[] inkWells, int iZone)
        {
            if (inkWells == null)
            {
                return false;
            }
            foreach (int iInkWell in inkWells)
            {
                if (iInkWell >= 1 && iInkWell <= status.Length && iZone >= 1 && iZone <= status[iInkWell - 1].Length &&
                    status[iInkWell - 1][iZone - 1] == EPatchManagedStatus.Disabled)
                {
                    return true;
                }
            }
            return false;
        }

        private void SetSheetState(int iSheetNumber, ESheetState eState)
        {
            if (m_sheetStateController != null)
            {
                m_sheetStateController.SetSheetAs(iSheetNumber - 1, eState);
            }
            Sheet sheet = GetSheet(iSheetNumber);
            if (sheet != null)
            {
                sheet.SetState(eState);
                Store(sheet, iSheetNumber);
            }
        }

        private Sheet GetSheet(int iSheetNumber)
        {
            return m_sheetsModel == null ? null : m_sheetsModel.GetSheet(iSheetNumber - 1);
        }

        private void Store(Sheet sheet, int iSheetNumber)
        {
            if (m_sheetsDataSource != null && m_jobInfo != null && !sheet.IsEmpty())
            {
                m_sheetsDataSource.UpdateSheet(m_jobInfo, m_jobSheetSide, sheet, iSheetNumber);
            }
        }
    }
}
