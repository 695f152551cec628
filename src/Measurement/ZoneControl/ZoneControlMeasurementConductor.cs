/*
 * Coordinates one sheet measurement on an instrument connection. A request is accepted only when
 * the device is connected and no earlier measurement thread is still alive. Pre-measurement,
 * started and requested listeners then run in that order on the caller's thread. If any requested
 * listener returns false, abort listeners fire instead; otherwise init-reading observers run and
 * the sheet processor's MeasureSheet starts on a new thread. The processor calls back into this
 * class through the subscriptions made in the constructor, so abort, verification, finished and
 * post-measurement listeners run on whatever thread the processor raises them from.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ATSIICore.Connection.Exact;
using ATSIICore.Errors;
using ATSIICore.Measurement;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.Logging;
using AlraLio.Utility.Threading;

namespace ATSII.Measurement.ZoneControl
{
    /// <summary>
    /// Implements several measurement interfaces over one set of listener delegates; each
    /// Add/Remove pair only combines or removes a delegate with += or -=.
    /// </summary>
    public class ZoneControlMeasurementConductor :
        IMeasurementRequest,
        IIsConnected,
        IMeasurementHasBeenRequested,
        IMeasurementIntializer,
        IMeasurementAbort
    {
        #region Fields

        private readonly IInstrumentConnectionAries _instrumentConnection;
        private readonly IMeasureSheetProcessor _measureSheetProcessor;
        private readonly IErrorBroadcaster _errorBroadcaster;
        /// <summary>
        /// The most recent measurement thread, null until the first MeasureSheet call; it is used
        /// both to refuse new requests while alive and to join before another thread is started.
        /// </summary>
        private Thread _threadMeasure;

        #region Listeners
        /// <summary>
        /// Each listener returns a bool, and one false vetoes the measurement; this is a plain
        /// delegate field, not an event.
        /// </summary>
        private MeasurementHasBeenRequestedDelegate _measurementRequestedListeners;
        private event GenericEventHandler _preMeasurementListeners;
        private event MeasurementStartedDelegate _measurementStartedListeners;
        private event MeasurementFinishedDelegate _measurementFinishedListeners;
        private event PostMeasurementDelegate _postMeasurementListeners;
        /// <summary>
        /// Holds at most one handler, because AddFinalMeasurementListener throws once a handler is
        /// present.
        /// </summary>
        private event GenericEventWithBoolHandler _finalMeasurementListener;
        private event MeasurementAbortDelegate _measurementAbortListeners;
        private InitReadingDelegate _initReadingObserverListeners;
        /// <summary>
        /// Consulted through VerifyMeasurement when the sheet processor asks for verification;
        /// every handler must return true for the measurement to pass.
        /// </summary>
        public event PostMeasurementVerifierDelegate PostMeasurementVerifiers;
        public event Action<bool> EndOfTierCompleted;
        #endregion

        #endregion

        public ZoneControlMeasurementConductor(IInstrumentConnectionAries instrumentConnection,
                                    IMeasureSheetProcessor measureSheetProcessor,
                                    IErrorBroadcaster errorBroadcaster)
        {
            _instrumentConnection = instrumentConnection;
            _measureSheetProcessor = measureSheetProcessor;
            _errorBroadcaster = errorBroadcaster;

            // Relays the processor's abort, finished and post-measurement notifications to this
            // class's own listeners, and answers its verifier event with VerifyMeasurement.
            _measureSheetProcessor.SubscribeAbort(FireAbortEvent);
            _measureSheetProcessor.MeasurementVerifiers += VerifyMeasurement;
            _measureSheetProcessor.SubscribeFinished(FireMeasurementFinishedEvent);
            _measureSheetProcessor.SubscribePostMeasurement(FirePostMeasurementScanEvents);
        }

        #region public IIsConnected.IsConnected
        public bool IsConnected() { return _instrumentConnection.IsDeviceConnected(); }
        #endregion

        #region IMeasurementRequest
        /// <summary>
        /// Returns false while the device is disconnected or while a previous measurement thread is
        /// still running; a second request during a running sheet is therefore refused.
        /// </summary>
        public bool IsMeasurementRequestAvailable
        {
            get
            {
                if (!IsConnected()) { return false; }
                if (_threadMeasure != null && _threadMeasure.IsAlive) { return false; }
                return true;
            }
        }

        public void RequestMeasurement()
        {
            // An unavailable request returns silently, with no errors cleared and no events fired.
            if (!IsMeasurementRequestAvailable) { return; }

            _errorBroadcaster.ClearErrors();

            FirePreMeasurementEvent();

            // Starts a new scan log before the started and requested listeners run, so their log
            // entries fall under the new scan.
            ATSIIScanLogger.NewScan();

            FireMeasurementStartedEvent();
            // The first requested listener that returns false stops the sequence, and the abort
            // path runs instead of measuring.
            if (FireMeasurementRequestedEvent())
            {
                MeasureSheet();
            }
            else
            {
                FireAbortEvent();
            }
        }

        private void MeasureSheet()
        {
            WaitForPendingMeasurementThread(); // Calling measuresheet repeatedly (like batch) will cause race conditions without this wait.

            // Init-reading observers run on the calling thread and finish before the worker thread
            // is created.
            FireInitReadingObserversEvent();

            // NOTE: The reason to have a measurement thread, is that spawning a modal (showdialog()) form would otherwise block the calling thread.
            _threadMeasure = ThreadUtilityLocalCulture.CreateAndStartThread(_measureSheetProcessor.MeasureSheet, "MeasureSheetProc Thread", CultureManager.Culture);
        }

        public void CancelMeasurement()
        {
        }

        /// <summary>
        /// Vacuum control is not offered by this conductor, so callers receive
        /// NotSupportedException.
        /// </summary>
        public void ToggleVacuum()
        {
            throw new NotSupportedException();
        }

        public void ToggleFootPedalVacuum()
        {
            throw new NotSupportedException();
        }
        #endregion

        #region IMeasurementAbort
        /// <summary>
        /// Logs a warning and notifies abort listeners; it does not touch _threadMeasure.
        /// </summary>
        public void Abort()
        {
            FireAbortEvent();
        }
        #endregion

        private void WaitForPendingMeasurementThread()
        {
            if (_threadMeasure != null)
            {
                // Pumps pending window messages once on the calling thread before Join blocks it;
                // messages that arrive during the Join wait until it returns.
                Application.DoEvents();
                // Returns at once if the previous thread has already ended; otherwise the caller
                // blocks until that thread finishes.
                _threadMeasure.Join();
            }
        }

        #region Post Measurement Verifier
        private bool VerifyMeasurement()
        {
            // With no verifiers attached, the measurement counts as verified.
            if (PostMeasurementVerifiers == null) { return true; }

            // Verifiers run in subscription order, and All stops at the first false. For example,
            // with verifiers returning true, false, true, the third never runs and the result is
            // false.
            return PostMeasurementVerifiers.GetInvocationList().Cast<PostMeasurementVerifierDelegate>().All(verify => verify());
        }
        #endregion

        #region Event Firing/Delegates
        private void FireAbortEvent()
        {
            ATSIIScanLogger.LogWarning("Measurement was aborted.");

            // Copying the delegate to a local before the null check means a concurrent removal
            // between the check and the call cannot leave a null to invoke.
            MeasurementAbortDelegate del = _measurementAbortListeners;
            if (del != null)
            {
                del();
            }
        }

        private void FireMeasurementStartedEvent()
        {
            MeasurementStartedDelegate del = _measurementStartedListeners;
            if (del != null)
            {
                ATSIIScanLogger.LogEvent("Notifying Listeners of Measurement Started");
                del();
            }
        }

        /// <summary>
        /// A more broad event that fires before measurement started.  This is used to clear things internal to the application and are not generic enough to apply to other measurements.
        /// </summary>
        private void FirePreMeasurementEvent()
        {
            GenericEventHandlerHelper.FireEvent(_preMeasurementListeners);
        }

        private bool FireMeasurementRequestedEvent()
        {
            // Snapshots the listener list, so listeners added or removed during the loop do not
            // affect this request.
            Delegate[] listeners = _measurementRequestedListeners.GetInvocationList();
            ATSIIScanLogger.LogEvent(string.Format("Notifying {0} Measurement Requested Listeners that Measurement has been started", listeners.Length));
            foreach (Delegate theDelegate in listeners)
            {
                // Entries that are not MeasurementHasBeenRequestedDelegate give null here, are
                // skipped, and count as approval. For example, with A returning true and B
                // returning false, any listener after B is never called and the method returns
                // false.
                MeasurementHasBeenRequestedDelegate request = theDelegate as MeasurementHasBeenRequestedDelegate;
                if (request != null && request() == false)
                {
                    return false;
                }
            }
            return true;
        }

        private void FireInitReadingObserversEvent()
        {
            InitReadingDelegate del = _initReadingObserverListeners;
            if (del != null)
            {
                ATSIIScanLogger.LogEvent("Invoking InitReadingManager Delegate");
                del();
            }
        }

        private void FireMeasurementFinishedEvent()
        {
            MeasurementFinishedDelegate del = _measurementFinishedListeners;
            if (del != null)
            {
                ATSIIScanLogger.LogEvent("Firing eMeasurementFinished delegate");
                del();
            }
        }

        private void FirePostMeasurementScanEvents(bool success)
        {
            Exception exceptionToThrowFurther = null;

            // A throwing post-measurement handler stops the remaining handlers in the same
            // multicast chain, but the flush and the final listener below still run.
            try
            {
                PostMeasurementDelegate postMeasurement = _postMeasurementListeners;
                if (postMeasurement != null)
                {
                    postMeasurement(success);
                }
            }
            catch (Exception ex)
            {
                // we don't want an exception in PostMeasurement to stop the rest of the components from publishing their observers - most importantly CAALogger
                exceptionToThrowFurther = ex;
                ATSIIScanLogger.LogException("Exception thrown during PostMeasurementListeners event (File Writers)", ex);
            }

            // The log is flushed before the final listener fires, whether or not a
            // post-measurement handler threw.
            ATSIIScanLogger.FlushLogger();
            GenericEventWithBoolHandlerHelper.FireEvent(_finalMeasurementListener, success);

            if (exceptionToThrowFurther != null)
            {
                // The captured exception is rethrown only after the final listener has been
                // notified.
                throw exceptionToThrowFurther;
            }
        }
        #endregion

        #region IMeasurementInitializer
        public void AddPreMeasurementStartedListener(GenericEventHandler e)
        {
            _preMeasurementListeners += e;
        }

        public void RemovePreMeasurementStartedListener(GenericEventHandler e)
        {
            _preMeasurementListeners -= e;
        }

        public void AddMeasurementStartedListener(MeasurementStartedDelegate del)
        {
            _measurementStartedListeners += del;
        }

        public void RemoveMeasurementStartedListener(MeasurementStartedDelegate del)
        {
            _measurementStartedListeners -= del;
        }

        public void AddMeasurementFinishedListener(MeasurementFinishedDelegate del)
        {
            _measurementFinishedListeners += del;
        }

        public void RemoveMeasurementFinishedListener(MeasurementFinishedDelegate del)
        {
            _measurementFinishedListeners -= del;
        }

        public void AddPostMeasurementListener(PostMeasurementDelegate del)
        {
            _postMeasurementListeners += del;
        }

        public void RemovePostMeasurementListener(PostMeasurementDelegate del)
        {
            _postMeasurementListeners -= del;
        }

        public void AddFinalMeasurementListener(GenericEventWithBoolHandler del)
        {
            // Refuses a second final listener while one is attached; after
            // RemoveFinalMeasurementListener empties the field, it becomes null and a new handler
            // can be added.
            if (_finalMeasurementListener != null && _finalMeasurementListener.GetInvocationList().Length > 0)
            {
                throw new ApplicationException("The Final Measurement Listener has already been set.  This should only be set once, by one dude.  Somewhere, there is a programming bug.");
            }
            _finalMeasurementListener += del;
        }

        public void RemoveFinalMeasurementListener(GenericEventWithBoolHandler del)
        {
            _finalMeasurementListener -= del;
        }

        public void AddMeasurementAbortedListener(MeasurementAbortDelegate del)
        {
            _measurementAbortListeners += del;
        }

        public void RemoveMeasurementAbortedListener(MeasurementAbortDelegate del)
        {
            _measurementAbortListeners -= del;
        }
        #endregion

        #region IMeasurementHasBeenRequested
        public void AddMeasurementHasBeenRequestedListener(MeasurementHasBeenRequestedDelegate del)
        {
            _measurementRequestedListeners += del;
        }

        public void RemoveMeasurementHasBeenRequestedListener(MeasurementHasBeenRequestedDelegate del)
        {
            _measurementRequestedListeners -= del;
        }

        public void AttachInitReadingObserver(InitReadingDelegate initReadingDelegate)
        {
            // Observers are invoked together by FireInitReadingObserversEvent just before each
            // measurement thread starts.
            _initReadingObserverListeners += initReadingDelegate;
        }

        public void DetachInitReadingObserver(InitReadingDelegate initReadingDelegate)
        {
            _initReadingObserverListeners -= initReadingDelegate;
        }
        #endregion
    }
}
