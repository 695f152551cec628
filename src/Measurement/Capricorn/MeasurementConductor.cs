/*
 * Runs one measurement request on the Capricorn instrument, from the request to the callbacks that
 * report its outcome. RequestMeasurement checks that the instrument is connected and that no
 * earlier measurement thread is alive. It then fires the pre-measurement, started and requested
 * events. If every requested listener agrees, it starts the sheet processor's MeasureSheet on a
 * background thread; otherwise it fires abort. The sheet processor reports back through handlers
 * wired in the constructor for abort, verification, finished and post-measurement.
 * Post-measurement results reach the ordinary listeners first and the single final listener after
 * them.
 */
using System;
using System.IO;
using System.Threading;
using ATSIICore;
using ATSIICore.Errors;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using AlraLio.Utility;
using AlraLio.Utility.Logging;
using AlraLio.Utility.Threading;
using AlraLio.Localization;
using System.Windows.Forms;
using AlraLio.IntelliTraxBCP;
using ATSIICore.SpotMeasurement;
using ColorBar;

namespace ATSII.Measurement.Capricorn
{
	public class MeasurementConductor : IMeasurementRequest, IIsConnected, IMeasurementHasBeenRequested, IMeasurementIntializer, IMeasurementAbort
	{
		#region Fields
        /// <summary>
        /// Answers IsConnected and sends the cancel command built by the command factory.
        /// </summary>
        private readonly ICapricornInstrumentConnectionWrapper instrumentWrapper;
        private readonly ICapricornCommandFactory capricornCommandFactory;

		/// <summary>
		/// Listeners that can veto a request: each returns a bool, and one false stops the sheet
		/// from being measured.
		/// </summary>
		private MeasurementHasBeenRequestedDelegate m_measurementRequestedListeners;
		private InitReadingDelegate m_initReadingObserverListeners;
		/// <summary>
		/// The last measurement thread started. While it is alive, IsMeasurementRequestAvailable is
		/// false, and it is joined before the next thread starts.
		/// </summary>
		private Thread m_threadMeasure;
		private readonly IErrorBroadcaster errorBroadcaster;
		private readonly ICbrBuilder cbrBuilder;
		private readonly IMeasureSheetProcessor measurementSheetProcessor;
		/// <summary>
		/// Decided once per request in RequestMeasurement and passed to the sheet processor in
		/// MeasureSheet.
		/// </summary>
		private bool m_bDoRecognitionScan;
		#endregion

		#region events
		private event MeasurementFinishedDelegate FinishListeners;
		private event PostMeasurementDelegate PostMeasurementListeners;
		private event GenericEventWithBoolHandler FinalMeasurementListener;
		private event MeasurementStartedDelegate MeasurementStartedListeners;
		private event MeasurementAbortDelegate MeasurementAbortListeners;
		private event GenericEventHandler PreMeasurementListeners;
        public event PostMeasurementVerifierDelegate PostMeasurementVerifiers;
        public event Action<bool> EndOfTierCompleted;
		#endregion

		public MeasurementConductor( //
			ICapricornInstrumentConnectionWrapper instrumentWrapper,
            ICapricornCommandFactory capricornCommandFactory,
			IErrorBroadcaster errorBroadcaster,
			ICbrBuilder cbrBuilder,
			IMeasureSheetProcessor measurementSheetProcessor)
		{
            this.instrumentWrapper = instrumentWrapper;
            this.capricornCommandFactory = capricornCommandFactory;
			this.errorBroadcaster = errorBroadcaster;
			this.cbrBuilder = cbrBuilder;
			this.measurementSheetProcessor = measurementSheetProcessor;

			// Relays the sheet processor's abort, verification, finished and post-measurement
			// callbacks to the listeners registered on this class.
			this.measurementSheetProcessor.SubscribeAbort(FireAbortEvent);
            this.measurementSheetProcessor.MeasurementVerifiers += this.VerifyMeasurement;
			this.measurementSheetProcessor.SubscribeFinished(this.FireMeasurementFinishedEvent);
			this.measurementSheetProcessor.SubscribePostMeasurement(this.FirePostMeasurementScanEvents);
		}

		public bool IsMeasurementRequestAvailable
		{
			get
			{
				// A request is possible only while the instrument is connected and no measurement
				// thread is still running.
				if (!this.IsConnected())
					return false;

				if (m_threadMeasure != null && m_threadMeasure.IsAlive)
					return false; //this just means we are still measuring

				return true;
			}
		}
		public void RequestMeasurement()
		{
			if (!this.IsMeasurementRequestAvailable)
				return;

			// Read before any event fires, so every listener runs with the recognition-scan choice
			// already fixed for this request.
			m_bDoRecognitionScan = cbrBuilder.DoRecognitionScan();

			// Listeners see the steps in this order: pre-measurement, a new scan log entry,
			// started, then the requested event that can veto.
			FirePreMeasurementEvent();
			ATSIIScanLogger.NewScan();
			FireMeasurementStartedEvent();

			// This could return false if a face plate alignment occurs.
			if (FireMeasurementRequestedEvent())
				MeasureSheet();
			else
				FireAbortEvent();
		}

		private void MeasureSheet()
		{
			WaitForPendingMeasurementThread();

			errorBroadcaster.BroadcastErrors(false);

			FireInitReadingObserversEvent();

			measurementSheetProcessor.SetRecognitionScan(m_bDoRecognitionScan);

			// Returns as soon as the thread starts; the outcome arrives later through the
			// processor callbacks wired in the constructor. The thread runs under the culture
			// manager's culture rather than the caller's.
			m_threadMeasure = ThreadUtilityLocalCulture.CreateAndStartThread(measurementSheetProcessor.MeasureSheet, "MeasureSheetProc Thread", CultureManager.Culture);
		}

		private void WaitForPendingMeasurementThread()
		{
			if (m_threadMeasure != null)
			{
				// Pumps pending Windows messages once before Join blocks until the previous thread
				// ends. A request is refused while that thread is alive, so Join here normally
				// returns at once.
				Application.DoEvents();
				m_threadMeasure.Join();
			}
		}

		public void AddMeasurementFinishedListener(MeasurementFinishedDelegate del)
		{
			FinishListeners += del;
		}

		public void RemoveMeasurementFinishedListener(MeasurementFinishedDelegate del)
		{
			FinishListeners -= del;
		}

		public void AddPostMeasurementListener(PostMeasurementDelegate del)
		{
			PostMeasurementListeners += del;
		}

		public void RemovePostMeasurementListener(PostMeasurementDelegate del)
		{
			PostMeasurementListeners -= del;
		}

		public void AddFinalMeasurementListener(GenericEventWithBoolHandler del)
		{
			// Allows one final listener at a time: a second add throws while one is attached, and
			// removing it leaves the event null so a new one can be added.
			if ((FinalMeasurementListener != null) && (FinalMeasurementListener.GetInvocationList().Length != 0))
				throw new ApplicationException("The Final Measurement Listener has already been set.  This should only be set once, by one dude.  Somewhere, there is a programming bug.");
			FinalMeasurementListener += del;
		}

		public void RemoveFinalMeasurementListener(GenericEventWithBoolHandler del)
		{
			FinalMeasurementListener -= del;
		}

		public void AddMeasurementStartedListener(MeasurementStartedDelegate del)
		{
			MeasurementStartedListeners += del;
		}

		public void RemoveMeasurementStartedListener(MeasurementStartedDelegate del)
		{
			MeasurementStartedListeners -= del;
		}

		public void AddMeasurementAbortedListener(MeasurementAbortDelegate del)
		{
			MeasurementAbortListeners += del;
		}

		public void RemoveMeasurementAbortedListener(MeasurementAbortDelegate del)
		{
			MeasurementAbortListeners -= del;
		}

		public void AddPreMeasurementStartedListener(GenericEventHandler e)
		{
			PreMeasurementListeners += e;
		}

		public void RemovePreMeasurementStartedListener(GenericEventHandler e)
		{
			PreMeasurementListeners -= e;
		}

		public void CancelMeasurement()
		{
			try
			{
                // Sent asynchronously; an exception is logged and not passed on to the caller.
                instrumentWrapper.SendAsync(capricornCommandFactory.CancelMeasurement);
			}
			catch (Exception exception)
			{
				ATSIIScanLogger.LogException("Exception while aborting Measurement", exception);
			}
		}

		public bool IsConnected()
		{
            return instrumentWrapper.IsConnected();
		}

		public void AddMeasurementHasBeenRequestedListener(MeasurementHasBeenRequestedDelegate del)
		{
			m_measurementRequestedListeners += del;
		}

		public void RemoveMeasurementHasBeenRequestedListener(MeasurementHasBeenRequestedDelegate del)
		{
			m_measurementRequestedListeners -= del;
		}

		public void AttachInitReadingObserver(InitReadingDelegate initReadingDelegate)
		{
			m_initReadingObserverListeners += initReadingDelegate;
		}

		public void DetachInitReadingObserver(InitReadingDelegate initReadingDelegate)
		{
			m_initReadingObserverListeners -= initReadingDelegate;
		}

		// The Capricorn instrument has no vacuum table.
		public void ToggleVacuum()
		{
		}

		public void ToggleFootPedalVacuum()
		{
		}

		public void Abort()
		{
			// Public entry to the same abort path used when a requested listener refuses and when
			// the sheet processor aborts.
			FireAbortEvent();
		}

		#region Event Firing

		private void FirePreMeasurementEvent()
		{
			GenericEventHandlerHelper.FireEvent(PreMeasurementListeners);
		}

		private void FireMeasurementStartedEvent()
		{
			// Copying the delegate first keeps a concurrent unsubscribe from making it null
			// between the check and the call.
			MeasurementStartedDelegate del = MeasurementStartedListeners;
			if (del != null)
			{
				ATSIIScanLogger.LogEvent("Notifying Listeners of Measurement Started");
				del();
			}
		}

		/// <summary>
		/// False when measurement is not started (i.e. like a facePlateAlignment)
		/// </summary>
		private bool FireMeasurementRequestedEvent()
		{
			// Invoked one at a time so the first false ends the loop. For example, with three
			// listeners where the second returns false, the third is not called and
			// RequestMeasurement fires abort.
			Delegate[] certificationMeasurementRequestedDelegates = m_measurementRequestedListeners.GetInvocationList();
			ATSIIScanLogger.LogEvent(string.Format("Notifying {0} Measurement Requested Listeners that Measurement has been started", certificationMeasurementRequestedDelegates.Length));
			foreach (var t in certificationMeasurementRequestedDelegates)
			{
				if (!((MeasurementHasBeenRequestedDelegate) t).Invoke())
					return false;
			}
			return true;
		}

		private void FireAbortEvent()
		{
			// The warning is logged on every abort, whichever path leads here.
			ATSIIScanLogger.LogWarning("Measurement was aborted due to a calibration related failure.");
			MeasurementAbortDelegate del = MeasurementAbortListeners;
			del?.Invoke();
		}

		private void FireInitReadingObserversEvent()
		{
			InitReadingDelegate del = m_initReadingObserverListeners;
			if (del != null)
			{
				ATSIIScanLogger.LogEvent("Invoking InitReadingManager Delegate");
				del();
			}
		}

		private void FireMeasurementFinishedEvent()
		{
			MeasurementFinishedDelegate del = FinishListeners;
			if (del != null)
			{
				ATSIIScanLogger.LogEvent("Firing eMeasurementFinished delegate");
				del();
			}
		}

        private bool VerifyMeasurement()
        {
            // Same short-circuit as the requested event: the sheet processor receives false as
            // soon as one verifier rejects the measurement.
            Delegate[] dels = PostMeasurementVerifiers.GetInvocationList();
            foreach (var del in dels)
            {
                if (!((PostMeasurementVerifierDelegate)del)())
                {
                    return false;
                }
            }
            return true;
        }

		private void FirePostMeasurementScanEvents(bool success)
		{
			// A failure in a post listener is held so that the logger flush and the final listener
			// still run with the same success flag; the held exception is rethrown only after
			// both.
			Exception postMeasurementException = null;

			try
			{
				PostMeasurementDelegate del = PostMeasurementListeners;
				del?.Invoke(success);
			}
			catch (Exception e)
			{
				postMeasurementException = e;
				ATSIIScanLogger.LogException("Exception thrown during PostMeasurementListeners event (File Writers)", e);
			}
			ATSIIScanLogger.FlushLogger();

			GenericEventWithBoolHandlerHelper.FireEvent(FinalMeasurementListener, success);

			if (postMeasurementException != null)
				throw postMeasurementException;
		}

		#endregion
	}
}
