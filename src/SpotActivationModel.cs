/*
 * Lets a caller switch the shared measurement-mode object between spot and sheet measurement
 * through the Active flag. It reports spot mode by reading that object's current station button
 * mode back. It also relays the handheld dialog's close event to its own
 * SpotMeasurementLaunchClosed subscribers.
 */
using ATSIICore;
using AlraLio.Utility;
using ATSII.Measurement;
using GenericGUI;
using Handheld;

namespace ATSII
{
	public class SpotActivationModel : ISpotActivationModel
	{
		private readonly ICapricornMeasurementMode capricornMeasurementMode;

		public SpotActivationModel(ICapricornMeasurementMode capricornMeasurementMode, ILaunchHandheldDialog handheldDialogLauncher)
		{
			this.capricornMeasurementMode = capricornMeasurementMode;
			handheldDialogLauncher.DialogClosedEvent += OnSpotMeasurementLauncherClosed;
			m_Active = false;
		}

		private bool m_Active;
		public event GenericEventHandler SpotMeasurementLaunchClosed;

		private void OnSpotMeasurementLauncherClosed()
		{
			GenericEventHandlerHelper.FireEvent(SpotMeasurementLaunchClosed);
		}

		public bool IsSpotMeasurementModeActive()
		{
			// Reads the shared mode rather than m_Active, so any other code that changes the mode
			// changes this answer too.
			return capricornMeasurementMode.StationButtonMode == EStationButtonMode.SpotMeasurementMode;
		}

		public bool Active
		{
			get { return m_Active; }
			set
			{
				m_Active = value;
				UpdateActiveState();
			}
		}

		private void UpdateActiveState()
		{
			if (m_Active)
				capricornMeasurementMode.StationButtonMode = EStationButtonMode.SpotMeasurementMode;
			else
			{
				// Deactivating always returns to sheet mode, never to paper mode.
				capricornMeasurementMode.StationButtonMode = EStationButtonMode.SheetMeasurementMode;
			}	
		}
	}
}
