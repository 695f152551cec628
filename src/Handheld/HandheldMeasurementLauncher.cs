/*
 * Receives handheld measurement events and errors, and handles each on a new thread. Events are
 * merged into one pending event. A handler thread checks that event against the job's measurement
 * conditions. If the device or switch position doesn't fit, it shows a message and stops;
 * otherwise it hands the event to the model and clears it. The handler then either launches the
 * handheld dialog or, if a launch is already under way, refreshes it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.Logging;
using AlraLio.Utility.Threading;

using ATSII.Handheld;

using GenericGUI;

namespace Handheld {
	public class HandheldMeasurementLauncher {

		private readonly HandheldMeasurementModel m_model;
		private readonly ILaunchHandheldDialog m_launchHandheldDialog;
		/// <summary>
		/// Decides whether a handler launches the dialog or only updates it.
		/// </summary>
		private readonly SynchronizedBoolean m_bDialogLaunched;
		private readonly bool m_bIsDensityOnly;
		private readonly IMxSpotMeasurementController _spotMeasurementController;
		private readonly IErrorShower _shower;

		/// <summary>
		/// Serializes handler threads and error popups, and is held across their message boxes.
		/// </summary>
		private readonly object m_lockObject = new object();
		// Guards only the hand-over of m_hEvent; never held while a message box is up, so an
		// event delivered on the UI thread does not wait for one.
		private readonly object m_eventLock = new object();
		private EventHandheld m_hEvent;
		System.Exception _handheldError;

		public HandheldMeasurementLauncher( HandheldMeasurementModel model, ILaunchHandheldDialog launchHandheldDialog,
			bool bIsDensityOnly, IMxSpotMeasurementController spotMeasurementController, IErrorShower shower )
		{
			if ( model == null ) {
				throw new ArgumentNullException( "model" );
			}
			if ( launchHandheldDialog == null ) {
				throw new ArgumentNullException( "launchHandheldDialog" );
			}

			m_model = model;
			m_launchHandheldDialog = launchHandheldDialog;
			m_bDialogLaunched = new SynchronizedBoolean( false );
			m_bIsDensityOnly = bIsDensityOnly;
			_spotMeasurementController = spotMeasurementController;
			_shower = shower;
		}

		/// <summary>
		/// Several readings that arrive before a handler runs are processed as one, and threads
		/// that later find nothing pending return at once. Always returns true.
		/// </summary>
		public bool OnHandheldEvent( EventHandheld hEvent ) {
			lock ( m_eventLock ) {
				if ( null != m_hEvent ) {
					m_hEvent.AddHandheldDatas( hEvent.Data );
				}
				else {
					m_hEvent = hEvent;
				}
			}

			ThreadUtility.CreateAndStartThread(HandleHandheldEvent, "LaunchOrUpdateHandheldDialog");
			return true;
		}

		public void OnHandheldError( System.Exception ex )
		{
			ThreadUtility.CreateAndStartThread(() => {
				lock ( m_lockObject ) {
					// HandleHandheldError takes m_lockObject again; Monitor locks are reentrant,
					// so this does not block.
					_handheldError = ex;
					HandleHandheldError();
				}
			}, "HandheldErrorDialog");
		}

		private void HandleHandheldError()
		{
			lock ( m_lockObject ) {
				ATSIIScanLogger.LogException( _handheldError );
				_shower.PopupMessageBoxWithTitle( _handheldError.Message,
					ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "HandheldMeasurementError" ) );
				_handheldError = null;
			}
		}

		[SuppressMessage( "Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We want to keep the Handheld open even when it had a bad measurement" )]
		private void HandleHandheldEvent()
		{
			lock ( m_lockObject ) {
				// An event merged into the pending one was consumed with it by an earlier thread.
				if ( null == m_hEvent ) {
					return;
				}
				// On this and the following early returns m_hEvent is left pending and the model
				// is not updated.
				if ( !_spotMeasurementController.DoesDeviceSupportJobRequirements(
					m_model.ColorimetricJobMeasurementCondition, m_model.DensJobMeasurementCondition ) ) {
					string sDialogMsg = ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "HandheldDoesNotSupportJobMxConditions" );
					_shower.PopupMessageBoxWithTitle( sDialogMsg,
						ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "Error" ) );
					return;
				}
				// When more measurements are needed, the user gets either a wrong-switch-position
				// warning or a request to measure again.
				if ( _spotMeasurementController.DoesJobRequireAdditionalMeasurements(
					m_hEvent, m_model.ColorimetricJobMeasurementCondition, m_model.DensJobMeasurementCondition ) ) {
					string sDialogMessage;
					if ( _spotMeasurementController.IsDeviceWrongSwitchPosition(
						m_hEvent, m_model.ColorimetricJobMeasurementCondition, m_model.DensJobMeasurementCondition ) ) {
						sDialogMessage =
							_spotMeasurementController.GetMessageForWrongSwitchPositionForMeasCondition( m_hEvent );
						_shower.PopupMessageBoxWithTitle( sDialogMessage,
							ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "WARNING" ) );
						return;
					}
					sDialogMessage = _spotMeasurementController.GetMessageForMoveSwitchPositionForAdditionalMeasurement( m_hEvent );
					_shower.PopupMessageBoxWithTitle( sDialogMessage,
						ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "MeasureAgain" ) );
					return;
				}

				// Lock order is m_lockObject then m_eventLock; OnHandheldEvent takes only
				// m_eventLock, so the two cannot deadlock.
				lock ( m_eventLock ) {
					m_model.UpdateHandheldMeasurementData( m_hEvent );
					m_hEvent = null;
				}
			}

			// Runs outside m_lockObject, so showing the dialog does not hold up later handlers or
			// error popups; a false result means a launch is under way and only an update is
			// needed.
			if ( !m_bDialogLaunched.TurnFalseToTrue() ) {
				try {
					m_launchHandheldDialog.UpdateHandheldDialog();
				}
				catch ( Exception ex ) {
					ATSIIScanLogger.LogException( ex );
				}
			}
			else {
				try {
					m_launchHandheldDialog.LaunchHandheldDialog( m_model, m_bIsDensityOnly );
				}
				catch ( Exception ex ) {
					ATSIIScanLogger.LogException( ex );
				}
				finally {
					// Clearing the flag once the launch returns or throws lets a later event
					// launch the dialog again.
					m_bDialogLaunched.Value = false;
				}
			}
		}
	}
}
