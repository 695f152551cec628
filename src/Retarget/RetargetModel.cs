/*
 * Keeps a working copy of the job's ink wells for the retarget dialog: the ink in each well, the
 * first ink well unit, and a matching array of selection flags. The presenter changes the flags in
 * memory through the Set and Select methods and reads them back for the view. Nothing reaches the
 * job until SaveModelChanges writes the whole array back. Positions here are array indices, and
 * the start unit offsets them to the view's well numbers.
 */
using AlraLio.ColorContainer;
using ATSIICore;
using ATSIICore.Sheets;
using ATSIICore.Inks;
namespace ATSII.Retarget
{
    public class RetargetModel : IRetargetModel
    {
        private readonly IJobInkWellsContainer m_jobInkWellsContainer;
        private readonly IteratorLoaderController m_sheetsController;
        private readonly IPostScanOptions _postScanOptions;

        private IColorContainer[] m_inkWellsAvailable;
        private int m_iStartInkwellUnit;
        private bool[] m_selectedInkWellStatuses; 

        public RetargetModel(IJobInkWellsContainer jobInkWellsContainer, IteratorLoaderController sheetsController, IPostScanOptions postScanOptions)
        {
            m_jobInkWellsContainer = jobInkWellsContainer;
            m_sheetsController = sheetsController;
            _postScanOptions = postScanOptions;
            InitializeModel();
        }

        public void InitializeModel()
        {
            InkWellsInterface inkWells = m_jobInkWellsContainer.JobInkWells;
            m_inkWellsAvailable = inkWells.GetAllUsedInksUpToNumberOfInkWells();
            m_selectedInkWellStatuses = inkWells.GetSelectedMakeOKInkStatuses();
            m_iStartInkwellUnit = inkWells.StartLocation;
        }

        public void SaveModelChanges()
        {
            m_jobInkWellsContainer.JobInkWells.SetSelectedForMakeOK(m_selectedInkWellStatuses);
        }

        public IColorContainer[] GetAvailableInkWells()
        {
            return m_inkWellsAvailable;
        }

        public int GetStartInkWellUnit()
        {
            return m_iStartInkwellUnit;
        }

        /// <summary>
        /// The sheet index is zero-based, so index 0 is shown as sheet 1.
        /// </summary>
        public int GetCurrentSheetNumber()
        {
            return m_sheetsController.GetCurrentIndex() + 1;
        }

        public void SetSelectedInkWell(int iInkWellNumber, bool bSelected)
        {
            m_selectedInkWellStatuses[GetRealInkWellNumber(iInkWellNumber)] = bSelected;
        }

        /// <summary>
        /// Converts the number the view passes, which is its panel well number minus one, to an
        /// array index. With start unit 3, panel well 5 arrives as 4, and 4 - 3 + 1 = 2 is the
        /// index the view drew as well 2 + 3.
        /// </summary>
        private int GetRealInkWellNumber(int iInkWellNumber)
        {
            return iInkWellNumber - m_iStartInkwellUnit + 1;
        }

        /// <summary>
        /// Sets each flag to whether its well holds ink, so wells without ink are cleared as well
        /// as inked ones being set. The ink array is read at the same index, so it must be at least
        /// as long as the flag array.
        /// </summary>
        public void SelectAllInkWells()
        {
            for (int i = 0; i < m_selectedInkWellStatuses.Length; i++) 
			{
                m_selectedInkWellStatuses[i] = InkWellHasInk(i);
            }
        }

        private bool InkWellHasInk(int iInkWellNumber)
        {
            return m_inkWellsAvailable[iInkWellNumber] != null;
        }

        public bool[] GetSelectedInkWells()
        {
            return m_selectedInkWellStatuses;
        }

        public bool IsInkWellSelected(int iInkWellNumber)
        {
            return m_selectedInkWellStatuses[GetRealInkWellNumber(iInkWellNumber)];
        }

        public bool AreAnyInkWellsSelected() {
            for (int i = 0; i < m_selectedInkWellStatuses.Length; ++i) {
                if ( m_selectedInkWellStatuses[i] == true) {
                    return true;
                }
            }
            return false;
        }

        public bool AreAllInkWellsSelected() {
            for (int i = 0; i < m_selectedInkWellStatuses.Length; ++i) {
                if ((InkWellHasInk(i) == true) && (m_selectedInkWellStatuses[i] == false)) {
                    return false;
                }
            }
            return true;
        }

        public bool GetIsTVFOnAfterScan()
        {
            return _postScanOptions.GetIsTVFOnAfterScan();
        }
    }
}
