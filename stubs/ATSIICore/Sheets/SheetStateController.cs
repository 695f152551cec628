// Replacement for the maker's ATSIICore.Sheets.SheetStateController, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>
    /// The sheet-state mode of the job (make-ready or production: the state new sheets get) and
    /// the states of its sheets. Tells listeners when the mode or a sheet's state changes.
    /// </summary>
    public class SheetStateController : ISheetModeState
    {
        public delegate void SheetStateChangedDelegate(int iSheetNumber, ESheetState sheetState);
        public delegate void SheetStateModeChangedDelegate(ESheetState sheetStateNewMode);

        public event SheetStateChangedDelegate eSheetStateChanged;
        public event SheetStateModeChangedDelegate eSheetStateModeChanged;

        private SheetsModel m_sheetsModel;
        private bool m_bModeChangeAllowed = true;
        private ESheetState m_eCurrentMode = ESheetState.MakeReady;

        /// <summary>For controllers that answer for themselves (mocks).</summary>
        protected SheetStateController()
        {
        }

        /// <param name="sheetsModel">The job's sheets.</param>
        /// <param name="bModeChangeAllowed">Whether the mode may be switched.</param>
        /// <param name="eCurrentMode">The job's mode (make-ready or production).</param>
        public SheetStateController(SheetsModel sheetsModel, bool bModeChangeAllowed, ESheetState eCurrentMode)
        {
            ReInit(sheetsModel, bModeChangeAllowed, eCurrentMode);
        }

        public virtual void ReInit(SheetsModel sheetsModel, bool bModeChangeAllowed, ESheetState eCurrentMode)
        {
            m_sheetsModel = sheetsModel;
            m_bModeChangeAllowed = bModeChangeAllowed;
            m_eCurrentMode = eCurrentMode == ESheetState.Production ? ESheetState.Production : ESheetState.MakeReady;
        }

        public virtual ESheetState GetCurrentMode()
        {
            return m_eCurrentMode;
        }

        public virtual void SetCurrentModeAsMakeReady()
        {
            SetCurrentMode(ESheetState.MakeReady);
        }

        public virtual void SetCurrentModeAsProduction()
        {
            SetCurrentMode(ESheetState.Production);
        }

        /// <summary>Gives the sheet at the index (0-based) of the current side a state, also in the data store.</summary>
        public virtual void SetSheetAs(int iSheetIndex, ESheetState eSheetState)
        {
            Sheet sheet = m_sheetsModel == null ? null : m_sheetsModel.GetSheet(iSheetIndex);
            if (sheet == null)
            {
                return;
            }
            sheet.SetState(eSheetState);
            Jobs.IJobInfo job = m_sheetsModel.JobSheetSide as Jobs.IJobInfo;
            if (job != null && !sheet.IsEmpty())
            {
                new SheetsDataSource().UpdateSheet(job, m_sheetsModel.JobSheetSide, sheet, iSheetIndex + 1);
            }
            FireSheetStateChanged(iSheetIndex + 1, eSheetState);
        }

        /// <summary>The index (0-based) of the OK sheet of the current side, -1 when it has none.</summary>
        public virtual int GetOKSheetIndex()
        {
            int iNumberOfSheets = m_sheetsModel == null ? 0 : m_sheetsModel.GetNumOfElement();
            for (int i = 0; i < iNumberOfSheets; i++)
            {
                Sheet sheet = m_sheetsModel.GetSheet(i);
                if (sheet != null && sheet.GetState() == ESheetState.OkSheet)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>A measured sheet was added: it is in the current mode.</summary>
        public virtual void OnNewSheetEvent(Sheet sheet)
        {
            if (sheet == null)
            {
                return;
            }
            sheet.SetState(m_eCurrentMode);
            int iSheetNumber = m_sheetsModel == null ? 0 : m_sheetsModel.GetNumOfElement();
            FireSheetStateChanged(iSheetNumber, m_eCurrentMode);
        }

        private void SetCurrentMode(ESheetState eMode)
        {
            if (!m_bModeChangeAllowed || m_eCurrentMode == eMode)
            {
                return;
            }
            m_eCurrentMode = eMode;
            SheetStateModeChangedDelegate del = eSheetStateModeChanged;
            if (del != null)
            {
                del(eMode);
            }
            if (m_sheetsModel != null)
            {
                m_sheetsModel.BroadcastSheetMode(eMode);
            }
        }

        private void FireSheetStateChanged(int iSheetNumber, ESheetState eSheetState)
        {
            SheetStateChangedDelegate del = eSheetStateChanged;
            if (del != null)
            {
                del(iSheetNumber, eSheetState);
            }
        }
    }
}
