/*
 * Scans a profile chart page by page on a thread-safe instrument and stores the parsed patch data
 * in a MeasuredProfileDataHolder. Before each page of a multi-page chart, Measure asks the user to
 * confirm, then builds that page's command. It then loops: it prepares the instrument, hooks the
 * raw data receiver as a framework listener, and lets DoProfile send the command and parse the
 * reply. Whatever happens, the finally block unhooks the receiver, completes it and tears the scan
 * down before the next attempt or page. On a multi-page chart a failure offers a retry of the same
 * page, and declining sets IsCancelled and stops.
 */
using ATSII.Driver.Commands;

namespace ATSII.Measurement
{
	using System.IO;
	using System.Windows.Forms;
	using GenericGUI;
	using ATSII.UI;
	using AlraLio.ColorEnumerations;
	using AlraLio.Utility;
	using AlraLio.Utility.Logging;
	using AlraLio.XdsIII;
	using ATSIICore.Errors;
	using ATSIICore.Measurement;
	using ATSIICore.Profiling;
	using ATSIICore;
	using AlraLio.Localization;
	using ATSII.Profile.Data;

	public class MeasureProfile
	{
		public enum StatusCodes
		{
			Ok = 0,
			Canceled, 
			Error
		};

		private readonly InstrumentSetup m_instrumentSetup;
		private readonly InstrumentTearDown m_instrumentTeardown;
		private readonly IErrorBroadcaster m_errorBroadcaster;
		private readonly ProfileTargetCalculator m_profileCalculator;	
		private readonly ReceiverRawData m_rawDataReceiverProfile;
		private readonly ProfileCommandBuilder m_profileCommandBuilder;
		private readonly IShowerHolder m_showerHolder;
		private readonly IResourceBundle resources;

		/// <summary>
		/// Set on each Measure call and read by DoProfile and AbortProfile, so those private
		/// helpers work only after Measure has stored this call's instrument, data holder and
		/// handlers.
		/// </summary>
		private ThreadSafeInstrument m_instrument;
		private MeasuredProfileDataHolder m_dataHolder;
		private bool m_isCancelled;
		private GenericEventHandler m_resetLedsDelegate;
		private event GenericEventHandler m_profilingMeasurementAbortEvent;
		private event GenericEventHandler m_profilingMeasurementFinishedEvent;

		public MeasureProfile(InstrumentSetup instrumentSetup, InstrumentTearDown instrumentTeardown, IErrorBroadcaster errorBroadcaster, ProfileTargetCalculator profileCalculator, ReceiverRawData rawDataReceiverProfile, ProfileCommandBuilder profileCommandBuilder, IShowerHolder showerHolder, IResourceBundle resources)
		{
			m_instrumentSetup = instrumentSetup;
			m_instrumentTeardown = instrumentTeardown;
			m_errorBroadcaster = errorBroadcaster;
			m_profileCalculator = profileCalculator;
			m_rawDataReceiverProfile = rawDataReceiverProfile;
			m_profileCommandBuilder = profileCommandBuilder;
			m_showerHolder = showerHolder;
			this.resources = resources;
		}

		public bool IsCancelled
		{
			get { return m_isCancelled; }
		}

		public bool Measure(ThreadSafeInstrument instrument, MeasuredProfileDataHolder dataHolder, GenericEventHandler profilingMeasurementFinishedEvent, GenericEventHandler profilingMeasurementAbortEvent, GenericEventHandler resetLedsDelegate, IMeasureProfileInitializer measureProfileInitializer)
		{
			m_instrument = instrument;
			m_dataHolder = dataHolder;
			m_profilingMeasurementFinishedEvent = profilingMeasurementFinishedEvent;
			m_profilingMeasurementAbortEvent = profilingMeasurementAbortEvent;
			m_resetLedsDelegate = resetLedsDelegate;
			m_isCancelled = false; 

			measureProfileInitializer.Initialize(m_profileCalculator); 
			// Patch size is read from the calculator only after the initializer has set it up on
			// the line above, so these two calls must stay in this order.
			m_dataHolder.InitializeData((float)m_profileCalculator.PatchWidth, (float)m_profileCalculator.PatchHeight, measureProfileInitializer.IllumObs);  
			int pageCount = m_profileCalculator.PageCount;

			m_dataHolder.NumberOfPages = pageCount;
			bool bDidMeasure = true;
			// 1-based number of the first row on the current page; after each page it grows by
			// that page's row count, e.g. 10 rows on page one make page two start at row 11.
			int iRowStart = 1;
			for(int i = 0; i < pageCount && bDidMeasure == true; i++)
			{
				// A single-page chart is scanned without a prompt; cancelling the prompt on any
				// page of a longer chart returns false with IsCancelled set.
				if (pageCount > 1)
				{
					if( ! m_showerHolder.Shower.PopupOkCancelMessageBoxWithTitle ( measureProfileInitializer.GetPagePromptText( i + 1, pageCount ),  measureProfileInitializer.PagePromptTitle ) )
					{
						m_isCancelled = true;
						return false;
					}
				}

				//Get the command
				CommandProfile commandProfile = m_profileCommandBuilder.BuildCommand(
					measureProfileInitializer.PaperColorData,
					measureProfileInitializer.IllumObs,
					measureProfileInitializer.DensityStatus,
					measureProfileInitializer.ProfileName,
					measureProfileInitializer.ApertureType,
					measureProfileInitializer.IsTargetScrambled, 
					m_profileCalculator,
					i,
					measureProfileInitializer.CalSpaceType);

				ProfileDefinitionInformation profileDefInformation = m_profileCommandBuilder.Definition;

				bool fRetry = true;
				while(fRetry)
				{
					try
					{
						m_instrumentSetup.Setup();

						//Add the listener for the individual responses to frameworkl listeners
						m_instrument.AddFrameworkListener(new FrameworkDelegate(m_rawDataReceiverProfile.OnRawDataReceived));
						// False here means the instrument cancelled or the broadcaster already
						// held errors; an instrument error status instead throws into the catch
						// below.
						bDidMeasure = DoProfile(commandProfile, profileDefInformation, iRowStart);

						if(!bDidMeasure && pageCount > 1)
						{
							string title = resources.GetTranslatedString("Retry This Page?");
							string prompt = resources.GetTranslatedString("Scanning this profile chart page failed. Retry this page?");
							if(!m_showerHolder.Shower.PopupYesNoMessageBox(prompt, title))
							{
								m_isCancelled = true;
								return false;
							}
							// Only the failed-result path clears the broadcaster's errors before
							// retrying; the exception path retries without clearing them.
							m_errorBroadcaster.ClearErrors();
						}
						else
							fRetry = false;
					}
					catch
					{
						// On a one-page chart the exception is swallowed here and Measure returns
						// false without any prompt.
						if (pageCount > 1)
						{
							string title = resources.GetTranslatedString("Retry This Page?");
							string prompt = resources.GetTranslatedString("An error occurred trying to scan this profile chart page. Retry this page?");
							if (!m_showerHolder.Shower.PopupYesNoMessageBox(prompt, title))
							{
								m_isCancelled = true;
								return false;
							}
						}
						else
							fRetry = false;

						bDidMeasure = false;
					}
					finally
					{
						// In .NET a new delegate for the same method on the same object compares
						// equal to the one added earlier. This block also runs when a declined
						// prompt returns from inside the try.
						m_instrument.RemoveFrameworkListener(new FrameworkDelegate(m_rawDataReceiverProfile.OnRawDataReceived));
						m_rawDataReceiverProfile.Complete();
						m_instrumentTeardown.ScanTeardown(false);
					}
				} //while(fRetry)

				iRowStart += m_profileCalculator.RowsOnPage(i);
			} //for(int i = 0; i < pageCount && bDidMeasure == true; i++) {

			return bDidMeasure;
		}

		private bool DoProfile(CommandProfile cmdProfile,
			ProfileDefinitionInformation profileDefInformation, int startRowNumber)
		{
			m_isCancelled = false;

			// Fixed 1,000,000-byte reply buffer; the command goes out with 30000 as the timeout
			// value, and both statuses come back through the ref arguments.
			byte[] byReceiveBuffer = new byte[1000000];
			uint uiFrameworkStatus = 0;
			uint uiInstrumentStatus = 0;

			try
			{
				if(m_instrument.SendAndReceive((byte[])cmdProfile.GetCommandStream(), byReceiveBuffer, 30000,
					ref uiFrameworkStatus, ref uiInstrumentStatus,true))
				{
					//Framework Response says OK
					if(uiInstrumentStatus == 0)
					{
						//check for controller errors
						if(false == m_errorBroadcaster.HasErrors())
						{
							//Parse and save all of the data
							ParseAndStoreProfileData(byReceiveBuffer, cmdProfile.GetPatchWidth(), 
								cmdProfile.GetPatchHeight(), cmdProfile.GetIllumObs(), startRowNumber);

							GenericEventHandlerHelper.FireEvent(this.m_profilingMeasurementFinishedEvent);
							return true;
						}
					}
					else if(uiInstrumentStatus == 5)
					{
						m_isCancelled = true;
						AbortProfile();
						return false;
					}
					else
					{
						AbortProfile();

						string errorString = ResourceBundlePressTool.GetResourceBundlePressTool().GetString(string.Format("Profile Error status code: {0}", uiInstrumentStatus));
						throw new ProfileException(errorString, profileDefInformation);
					}
				}
				else
				{
					AbortProfile();
					throw new ProfileException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Profile SendAndReceive failed"), profileDefInformation);
				}
			}
			catch
			{
				AbortProfile();
				throw;
			}

			// Reached when the instrument status is 0 but the error broadcaster already holds
			// errors: no data is stored, no event fires and no abort is signalled.
			return false;
		}

		private void ParseAndStoreProfileData(byte[] byReceiveBuffer, float fPatchWidth, 
			float fPatchHeight, EIllumObs eIllumObs, int startRowNumber)
		{
			//Parse the data
			using (ProfileInputStream profileInputStream = 
					   new ProfileInputStream(new MemoryStream(byReceiveBuffer)))
			{
				// Passes startRowNumber to the builder so each page's rows continue from the row
				// where the previous page ended.
				MeasuredProfileBuilder profileBuilder = new MeasuredProfileBuilder();
				MeasuredProfile measuredProfile = 
					profileBuilder.BuildMeasuredProfile(profileInputStream, fPatchWidth, fPatchHeight,
					eIllumObs, startRowNumber);

				//Store the data
				m_dataHolder.AddProfiledData(measuredProfile);
			}
		}

		/// <summary>
		/// The abort event fires in finally, so it is raised even if resetting the LEDs throws;
		/// that exception still propagates afterwards.
		/// </summary>
		private void AbortProfile()
		{
			try
			{
				m_resetLedsDelegate();
			}
			finally
			{
				GenericEventHandlerHelper.FireEvent(m_profilingMeasurementAbortEvent);
			}
		}
	}
}
