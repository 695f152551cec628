/*
 * Fans station button calls out to three measurement receivers (sheet, spot and paper) and sends
 * user events only to the one that matches the current EStationButtonMode. Listener add and remove
 * reach all three, the enable flag reaches sheet and spot, and pre-measure, receiver parameter,
 * job-loaded and shower calls reach only the sheet receiver. Setting StationButtonMode also
 * switches the spot receiver's SpotMeasurementModeEnabled, so mode changes have to go through the
 * property. The container starts in sheet mode.
 */
using ATSII.Measurement;
using ATSIICore;
using GenericGUI;
using AlraLio.Utility;
using AlraLio.XdsIII;

namespace ATSII
{
	public class StationButtonPushedEnablerContainer : IReceiverStationButtonPushed, IStationButtonPushedEnabler, ISimpleStationButtonPushedEnabler, ICapricornMeasurementMode
	{
		private readonly IReceiverStationButtonPushed m_sheetMeasurement;
		private readonly IReceiverSpotMeasurementStationButtonPushed m_spotMeasurement;
		private readonly ISimpleStationButtonPushedEnabler m_paperMeasurement;
		private EStationButtonMode stationButtonMode;

		public StationButtonPushedEnablerContainer(IReceiverStationButtonPushed sheetMeasurement, 
		                                           IReceiverSpotMeasurementStationButtonPushed spotMeasurement,
                                                   ISimpleStationButtonPushedEnabler paperMeasurement)
		{
			m_sheetMeasurement = sheetMeasurement;
			m_spotMeasurement = spotMeasurement;
			m_paperMeasurement = paperMeasurement;
			// Assigns through the property rather than the field, so the spot receiver is switched
			// off explicitly at construction.
			StationButtonMode = EStationButtonMode.SheetMeasurementMode;
		}

		public void AddPreMeasuredListener(MeasurementPreStartDelegate del)
		{
            m_sheetMeasurement.AddPreMeasuredListener(del);
		}

		public void SetEnableStationButtonPushedForMeasurement(bool bEnabled)
		{
			m_sheetMeasurement.SetEnableStationButtonPushedForMeasurement(bEnabled);
			m_spotMeasurement.SetEnableStationButtonPushedForMeasurement(bEnabled);
		}

		public void AddStationButtonListener(GenericEventHandler del)
		{
			// The same delegate goes to all three receivers, so RemoveStationButtonListener must
			// also reach all three to detach it fully.
			m_sheetMeasurement.AddStationButtonListener(del);
			m_spotMeasurement.AddStationButtonListener(del);
			m_paperMeasurement.AddStationButtonListener(del);
		}

		public void UserListener(UserEvent userEvent)
		{
			// Only the receiver for the current mode sees the event, and a mode value outside the
			// three cases drops the event without a call.
			switch (stationButtonMode)
			{
				case EStationButtonMode.SheetMeasurementMode:
					m_sheetMeasurement.UserListener(userEvent);
					break;
				case EStationButtonMode.SpotMeasurementMode:
					m_spotMeasurement.UserListener(userEvent);
					break;
				case EStationButtonMode.PaperMeasurementMode:
                    m_paperMeasurement.UserListener(userEvent);
					break;
			}
		}

		public void RemoveStationButtonListener(GenericEventHandler listener)
		{
			m_sheetMeasurement.RemoveStationButtonListener(listener);
			m_spotMeasurement.RemoveStationButtonListener(listener);
			m_paperMeasurement.RemoveStationButtonListener(listener);
		}

		public void SetReceiverParam(IMeasurementRequest instrument4400)
		{
			m_sheetMeasurement.SetReceiverParam(instrument4400);
		}

		public void JobLoaded(bool bJobLoaded)
		{
			m_sheetMeasurement.JobLoaded(bJobLoaded);
		}

		public void SetShower(Shower shower)
		{
			m_sheetMeasurement.SetShower(shower);
		}

		public EStationButtonMode StationButtonMode
		{
			get 
			{ 
				return stationButtonMode;
			}
			set
			{
				stationButtonMode = value;
				UpdateStationButtonListenersForCurrentMode();
			}
		}

		private void UpdateStationButtonListenersForCurrentMode()
		{
			// Only the spot receiver has a mode switch, so sheet and paper modes both turn it off;
			// for example, going from spot to paper sets it to false.
			switch (stationButtonMode)
			{
				case EStationButtonMode.SheetMeasurementMode:
					m_spotMeasurement.SpotMeasurementModeEnabled = false;
					break;
				case EStationButtonMode.SpotMeasurementMode:
					m_spotMeasurement.SpotMeasurementModeEnabled = true;
					break;
				case EStationButtonMode.PaperMeasurementMode:
					m_spotMeasurement.SpotMeasurementModeEnabled = false;
					break;
			}
		}

	}


}
