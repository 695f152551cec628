/*
 * Reacts to errors from four sources by setting the error LED, showing the error's description and
 * detail in a popup, and restoring the default LED state. For a scan error it also, at most once
 * per round, deletes the last sheet element unless data has been stored, and then aborts the
 * measurement. Both flags are reset at construction and by the clear-errors notification, and
 * OnDataStored is the only way to set the data flag.
 */
namespace ATSII.Errors
{
	using ATSII.Measurement;
	using ATSIICore;
	using ATSIICore.Errors;
	using ATSIICore.Sheets;
	using GenericGUI;
	using System;

	public class ErrorHandler
	{
		public ErrorHandler(IXdsIIIError	        xdsIIIErrors, 
							IInstrumentError        instrumentErrors, 
							IAddinError             addinError, 
							IClearErrorNotifier     clearErrorNotifier,
							IMeasurementAbort       measurementAbort,
                            IUserErrorEvent         userErrorEvent,
							IteratorLoaderController sheetsController,
							Shower					shower,
							ILEDController          ledController)
		{
			if (xdsIIIErrors == null)       throw new ArgumentNullException("xdsIIIErrors");
			if (instrumentErrors == null)   throw new ArgumentNullException("instrumentErrors");
			if (addinError == null)         throw new ArgumentNullException("addinError");
			if (clearErrorNotifier == null) throw new ArgumentNullException("clearErrorNotifier");
			if (measurementAbort == null)   throw new ArgumentNullException("measurementAbort");
			if (userErrorEvent == null)     throw new ArgumentNullException("userErrorEvent");
			if (sheetsController == null)   throw new ArgumentNullException("sheetsController");
			if (shower == null)			    throw new ArgumentNullException("shower");

			m_measurementAbort = measurementAbort;
			m_sheetsController = sheetsController;
			m_shower           = shower;
            m_ledController    = ledController;

			xdsIIIErrors.AddXdsIIIErrorListener     (new XdsIIIError   (OnXdsIIIError));
			instrumentErrors.AddInstrumentErrorListener(new InstrumentError(OnInstrumentError));
			addinError.AddAddinErrorListener        (new AddinError    (OnAddinError));
			clearErrorNotifier.AddClearErrorsListener(new ClearErrors  (OnClearErrors));
            userErrorEvent.AddUserErrorEventListener (new UserErrorEvent (OnUserError));

			OnClearErrors();
		}

		private void OnError(IError error, bool bIsScanError)
		{
            m_ledController.SetMeasurementErrorState();

			m_shower.PopupErrorMessageBox(error.Description, error.Detail);

			m_ledController.SetDefaultState();

			// Once m_bScanErrorHandled is set, later scan errors in the same round still show
			// their popup but skip deletion and abort until OnClearErrors runs.
			if (ShouldDoScanOperation(bIsScanError))
			{
				// This flag gates only the deletion; the abort below runs whether or not data was
				// stored.
				if (!m_bDataStored)
				{
					// Each step is caught separately and shown as its own popup, so a failed
					// deletion does not stop the abort, and the round is marked handled even if
					// both steps fail.
					try
					{
						m_sheetsController.DeleteLastElement();
					}
					catch (Exception e)
					{
                        m_shower.PopupErrorMessageBox(e);
					}
				}
				try
				{
					m_measurementAbort.Abort();
				}
				catch (Exception e2)
				{
					m_shower.PopupErrorMessageBox(e2);
				}
				m_bScanErrorHandled = true;	
			}
		}

		private bool ShouldDoScanOperation(bool bIsScanError)
		{
			return (bIsScanError && (! m_bScanErrorHandled));
		}

		/// <summary>
		/// All four sources funnel into OnError; the concrete error type matters only for the
		/// subscription.
		/// </summary>
		void OnXdsIIIError   (IntelliTraxErrorXDSIII error, bool bIsScanError) { OnError(error, bIsScanError); }
		void OnAddinError    (IntelliTraxErrorAddin error,  bool bIsScanError) { OnError(error, bIsScanError); }
		void OnInstrumentError(IntelliTraxErrorInstrument error, bool bIsScanError) { OnError(error, bIsScanError); }
		void OnUserError     (UserError error, bool bIsScanError) { OnError(error, bIsScanError); }

		public void OnDataStored() { m_bDataStored = true; }

		private void OnClearErrors()
		{
			m_bScanErrorHandled = false;
			m_bDataStored = false;
		}

		// Members
		private readonly IteratorLoaderController m_sheetsController;
		private readonly IMeasurementAbort    m_measurementAbort;
		private readonly Shower               m_shower;
		private readonly ILEDController		 m_ledController;
		// Even if errors are broadcast multiple times after a scan error,
		// we want to make sure that the scan error is only handled once.
		private bool m_bScanErrorHandled;
		// When the sample data is stored, we do not want to abort the 
		// measurement control.
		private bool m_bDataStored;
	}
}
