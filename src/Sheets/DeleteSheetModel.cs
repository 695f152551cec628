using ATSIICore.Jobs;

namespace ATSII.Sheets
{
    /// <summary>
    /// Exposes methods to delete sheets.
    /// </summary>
    public class DeleteSheetModel : ATSIICore.Sheets.IDeleteSheetModel
    {
        private event AlraLio.Utility.GenericEventHandler eDeleteSheetBegin;
        private event AlraLio.Utility.GenericEventHandler eDeleteSheetEnd;

        private readonly ATSIICore.Sheets.IteratorLoaderController m_sheetsController;
        private readonly ATSIICore.Sheets.SheetsTracker m_sheetsTracker;
        private readonly ISheetDeletedListener m_recognitionHolder;
        private readonly ISheetDeletedListener _zoneControlMeasurementProcessor;

        public DeleteSheetModel(ATSIICore.Sheets.IteratorLoaderController sheetsController, ATSIICore.Sheets.SheetsTracker sheetsTracker, ISheetDeletedListener recognitionHolder, ISheetDeletedListener zoneControlMeasurementProcessor)
        {
            m_sheetsController = sheetsController;
            m_sheetsTracker = sheetsTracker;
            m_recognitionHolder = recognitionHolder;
            _zoneControlMeasurementProcessor = zoneControlMeasurementProcessor;
        }

        /// <summary>
        /// Deletes the sheet at specfied index.
        /// </summary>
        public virtual void DeleteSheet(int iCurrentSheetNumber)
        {
            // The end event fires in the finally block, so listeners get it even when the delete
            // throws.
            AlraLio.Utility.GenericEventHandlerHelper.FireEvent(eDeleteSheetBegin);
            try
            {
                DeleteSheetImpl(iCurrentSheetNumber);
            }
            finally
            {
                AlraLio.Utility.GenericEventHandlerHelper.FireEvent(eDeleteSheetEnd);
            }
        }

        /// <summary>
        /// Deletes the sheet at specfied index.
        /// </summary>
        /// <param name="iCurrentSheetNumber">one-index index of sheet to delete.</param>
        private void DeleteSheetImpl(int iCurrentSheetNumber)
        {
            // The count is taken before anything changes so it can be compared after the delete to
            // tell whether the collection actually shrank.
            var numberOfSheetsBefore = m_sheetsController.GetNumberOfElement();
            // The tracker is updated before the delete, while the current element is still the
            // sheet being removed.
            m_sheetsTracker.UpdateTarTolsWrapperForSheetDeleted(iCurrentSheetNumber);
            // Emptiness must be read before DeleteCurrentElement, since the current element
            // changes once it is removed.
            bool bSheetWasEmpty = m_sheetsController.GetCurrentElement().IsEmpty();
            // Listeners and the tracker are only told when the controller reports that the delete
            // happened.
            if (m_sheetsController.DeleteCurrentElement())
            {
                // The delete can succeed without reducing the count; that outcome is passed on to
                // the tracker as a flag.
                bool bDeleted = numberOfSheetsBefore > m_sheetsController.GetNumberOfElement();
                // An empty sheet has no entry in the tracker, so it is not removed from there.
                if (bSheetWasEmpty == false)
                    m_sheetsTracker.DeleteSheetNumber(iCurrentSheetNumber, bDeleted);
                m_recognitionHolder.OnSheetDeleted(iCurrentSheetNumber);
                // The zone control listener may be null; the recognition listener is always
                // called.
                _zoneControlMeasurementProcessor?.OnSheetDeleted(iCurrentSheetNumber);
            }
        }
        
        /// <summary>
        /// Deletes all sheets
        /// </summary>
        public void DeleteAllSheets()
        {
            AlraLio.Utility.GenericEventHandlerHelper.FireEvent(eDeleteSheetBegin);

            // Deletion starts from the last element and walks backwards, so each remaining sheet
            // keeps its one-based number, e.g. with 3 sheets it deletes 3, then 2, then 1.
            m_sheetsController.LoadLast();

            for (int i = m_sheetsController.GetNumberOfElement() - 1; i >= 0; i--)
            {
                DeleteSheetImpl(i + 1);
            }

            // There is no try/finally here, so an exception part way through leaves the begin
            // event without a matching end event.
            AlraLio.Utility.GenericEventHandlerHelper.FireEvent(eDeleteSheetEnd);
        }

        /// <summary>
        /// Deletes last sheet from collection
        /// </summary>
        public virtual void DeleteLastSheet()
        {
            // When there is no last sheet to load, nothing is deleted and no events fire.
            if (m_sheetsController.LoadLast())
            {
                // The controller index is zero-based and DeleteSheet takes a one-based number, so
                // index 4 deletes sheet 5.
                this.DeleteSheet(m_sheetsController.GetCurrentIndex() + 1);
            }
        }

        /// <summary>
        /// Add Delete Sheet Begin Listener
        /// </summary>
        /// <param name="eventHandler">Delete Sheet Begin Handler instance</param>
        public void AddDeleteSheetBeginListener(AlraLio.Utility.GenericEventHandler eventHandler)
        {
            this.eDeleteSheetBegin += eventHandler;
        }

        /// <summary>
        /// Add Delete Sheet End Listener
        /// </summary>
        /// <param name="eventHandler">Delete Sheet End Handler instance</param>
        public void AddDeleteSheetEndListener(AlraLio.Utility.GenericEventHandler eventHandler)
        {
            this.eDeleteSheetEnd += eventHandler;
        }

        /// <summary>
        /// Remove Delete Sheet Begin Listener
        /// </summary>
        /// <param name="eventHandler">Delete Sheet Begin Handler instance</param>
        public void RemoveDeleteSheetBeginListener(AlraLio.Utility.GenericEventHandler eventHandler)
        {
            this.eDeleteSheetBegin -= eventHandler;
        }

        /// <summary>
        /// Remove Delete Sheet End Listener
        /// </summary>
        /// <param name="eventHandler">Delete Sheet End Handler instance</param>
        public void RemoveDeleteSheetEndListener(AlraLio.Utility.GenericEventHandler eventHandler)
        {
            this.eDeleteSheetEnd -= eventHandler;
        }

        /// <summary>
        /// Parameterless constructor leaves every dependency null; it is only usable by subclasses
        /// that override the delete methods.
        /// </summary>
        protected DeleteSheetModel() { }
    }
}
