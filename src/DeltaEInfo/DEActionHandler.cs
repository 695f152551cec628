/*
 * Opens the modal Delta-E information dialog for one zone of one TE attribute type and patch
 * signature. The model first selects the matching collector and zone. Only then is a view built
 * and handed to a controller, whose constructor fills the view from that zone. While the dialog is
 * open the station button for measurement is disabled, and the finally block enables it again
 * however the method ends.
 */
using System.Windows.Forms;

namespace ATSII.DeltaEInfo
{
	using ATSIICore;
    using ATSIICore.Util;

    using GenericGUI;

	using AlraLio.Utility.Printing;

	
	public class DEActionHandler
	{
		#region Data

		private readonly DEInfoModel m_model;
		private readonly ISimpleStationButtonPushedEnabler _stationButtonPushedEnabler;
        private readonly ICurrentMeasurementConditionHolder _measurementConditionHolder;
		private readonly IWin32Window m_parentWindow;
		private readonly Shower m_shower;
		private readonly ControlPrinter m_printer;
        private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;

		#endregion

		#region Construction

		/// <summary>
		/// A null model, parent, shower or printer is rejected with ArgumentNullException; the
		/// other three dependencies are stored as given.
		/// </summary>
		public DEActionHandler( DEInfoModel model, ISimpleStationButtonPushedEnabler stationButtonPushedEnabler, ICurrentMeasurementConditionHolder measurementConditionHolder, IWin32Window parent, Shower shower, ControlPrinter printer, PressToolOptionsFromIniFile pressToolOptionsFromINIFile )
		{
			if( model == null )
			{
				throw new System.ArgumentNullException( "model" );
			}
			if( parent == null )
			{
				throw new System.ArgumentNullException( "parent" );
			}
			if( shower == null )
			{
				throw new System.ArgumentNullException( "shower" );
			}
			if( printer == null )
			{
				throw new System.ArgumentNullException( "printer" );
			}
			m_model      = model;
			_stationButtonPushedEnabler = stationButtonPushedEnabler;
            _measurementConditionHolder = measurementConditionHolder;
			m_parentWindow = parent;
			m_shower     = shower;
			m_printer    = printer;
			_pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;
		}

		#endregion

		#region Methods

		public void HandleDEAction( int iZoneNumber, ATSIICore.TEAttributeTypeAndTPatchSignature tattps )
		{
			try
			{
				// +++ Load Data
				try
				{
					// Throws when the signature is unknown or the zone lacks either an info table
					// or a tolerance. The empty catch then returns without a message, and the
					// finally block below still re-enables the station button.
					m_model.LoadDECollector( tattps, iZoneNumber );
				}
				catch
				{
					// Cannot be loaded.
					// Since we have to update all Delta-E rows at once, precomputing possibility is necessery.
					// So if the possibility is false, this method will be called on every Delta-E row,
					// and scores error on every row.  This will be meaningless for the clients.
					return;
				}

				// +++ Show the dialog
				m_shower.HourglassVisible = true;
				IDEInfo view = new DlgDEInfoView( _pressToolOptionsFromINIFile.GetDeltaECalculation() );
				// The controller is not kept in a field. It attaches its handlers to the view's
				// events and calls UpdateView at once, which needs the zone chosen by
				// LoadDECollector above. The model is passed twice because it serves both as
				// IDEInfoModel and as IDECollector.
				new DEInfoController( view, m_model, m_shower, m_model, m_printer, _pressToolOptionsFromINIFile, _measurementConditionHolder.ColorimetricMeasurementCondition );
				m_shower.HourglassVisible = false;
				_stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement( false );
				( view as System.Windows.Forms.Form ).ShowDialog( m_parentWindow );
			}
			catch( System.Exception e )
			{
				m_shower.PopupErrorMessageBox( e );
			}
			finally
			{
				_stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement( true );
			}
		}

		#endregion
	}
}
