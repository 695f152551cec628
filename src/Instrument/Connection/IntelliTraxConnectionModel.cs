/*
 * Gives the connection dialog one object for everything it does with the instrument. Name and port
 * read and write through the shared instrument data, and Connected and Connect go through the
 * reconnect connection. Calibration, calibration check, disconnect, vacuum, file chooser and paper
 * measurement each forward to one injected collaborator. Connect mutes error listeners while it
 * tries to reconnect, and saves the name and port only if it succeeds. MeasurePaper switches the
 * station button mode while the paper launcher runs, then puts the old mode back.
 */
using ATSII.CalibrationCheckFile;
using ATSII.Measurement;
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection.Instrument;
using ATSIICore.Measurement;
using System;
using System.Windows.Forms;

namespace Instrument.Connection
{
	public class IntelliTraxConnectionModel : IIntelliTraxConnectionModel
	{
		private readonly IInstrumentData _instrumentData;

		private readonly IReconnectConnection _ethernetConnection;
		private readonly IDisconnectConnection _disconnect;
		private readonly IInstrumentListenerManager _instrumentListenerManager;

		private readonly IVacuumMotorControl _vaccumModel;
		private readonly ICalibrate _calibrationModel;
		private readonly ICalibrationCheck _calibrationCheckModel;
		private readonly CalibrationCheckFileDeterminerLauncher _calCheckLauncher;
		private readonly IMeasureCapricornPaperInfoLauncher _paperInfoLauncher;
        private readonly ICapricornMeasurementMode _measurementMode;
		/// <summary>
		/// disconnect, paperInfoLauncher and measurementMode are not null-checked, so a null one
		/// only shows up when Disconnect or MeasurePaper is called.
		/// </summary>
		public IntelliTraxConnectionModel (
			IInstrumentData instrumentData,
			IReconnectConnection reconnectConnection,
			IDisconnectConnection disconnect,
			IVacuumMotorControl vaccumModel,
			IInstrumentListenerManager instrumentListenerManager,
			ICalibrate calibrationModel,
			ICalibrationCheck calibrationCheckModel,
			CalibrationCheckFileDeterminerLauncher calCheckLauncher,
			IMeasureCapricornPaperInfoLauncher paperInfoLauncher,
            ICapricornMeasurementMode measurementMode)
		{
			if ( instrumentData == null )
				throw new ArgumentNullException ( "instrumentData" );
			if ( reconnectConnection == null )
				throw new ArgumentNullException ( "reconnectConnection" );
			if ( instrumentListenerManager == null )
				throw new ArgumentNullException ( "instrumentListenerManager" );
			if ( vaccumModel == null )
				throw new ArgumentNullException ( "vaccumModel" );
			if ( calibrationModel == null )
				throw new ArgumentNullException ( "calibrationModel" );
			if ( calibrationCheckModel == null )
				throw new ArgumentNullException ( "calibrationCheckModel" );
			if ( calCheckLauncher == null )
				throw new ArgumentNullException ( "CalCheckLauncher" );

			_vaccumModel = vaccumModel;
			_instrumentData = instrumentData;
			_ethernetConnection = reconnectConnection;
			_disconnect = disconnect;
			_instrumentListenerManager = instrumentListenerManager;
			_calibrationModel = calibrationModel;
			_calibrationCheckModel = calibrationCheckModel;
			_calCheckLauncher = calCheckLauncher;
			_paperInfoLauncher = paperInfoLauncher;
            _measurementMode = measurementMode;
		}

		/// <summary>
		/// Asks the connection every time rather than caching a flag.
		/// </summary>
		public bool Connected
		{
			get
			{
				return _ethernetConnection.IsConnected();
			}
		}
		/// <summary>
		/// Passes through to the instrument data, so edits are held there and saved only by a
		/// successful Connect.
		/// </summary>
		public string InstrumentName
		{
			get
			{
				return _instrumentData.InstrumentName;
			}
			set
			{
				_instrumentData.InstrumentName = value;
			}
		}

		public int ConnectionPort
		{
			get
			{
				return _instrumentData.PortNumber;
			}
			set
			{
				_instrumentData.PortNumber = value;
			}
		}

		public bool SetupCalibration ()
		{
			return _calibrationModel.SetupCalibration ();
		}

		public bool Calibrate ()
		{
			return _calibrationModel.Calibrate ();
		}
		/// <summary>
		/// The ref report and status code are passed straight through, so the caller sees whatever
		/// the calibration-check model writes into them.
		/// </summary>
		public bool CalibrationCheck ( string strTargetFileSpec, ref string strReport, ref int iStatusCode )
		{
			return _calibrationCheckModel.CalibrationCheck ( strTargetFileSpec, ref strReport, ref iStatusCode );
		}

		public bool Connect ()
		{
			// Error listeners are removed only for the reconnect attempt and restored in finally,
			// so they return even if Reconnect throws.
			_instrumentListenerManager.RemoveErrorListeners ();

			bool connected;
			try
			{
				// The port is cast to uint unchecked, so a negative port such as -1 would become
				// 4294967295.
				connected = _ethernetConnection.Reconnect ( InstrumentName, (uint) ConnectionPort );
			}
			finally
			{
				_instrumentListenerManager.RestoreErrorListeners ();
			}

			if ( connected )
			{
				// A failed attempt skips this, so the saved settings keep their previous values.
				_instrumentData.StoreInformation ();
			}

			return connected;
		} // End Connect()

		public void Disconnect ()
		{
			_disconnect.Disconnect ();
		}

		public void TurnOffVacuum ()
		{
			_vaccumModel.EnableVacuum ( false );
		}

		public string LaunchCalibrationCheckFileChooser ( IWin32Window parent )
		{
			return _calCheckLauncher.Launch ( parent );
		}

		public void MeasurePaper ()
		{
            // The prior mode is saved first so that finally can restore it even if the launch
            // throws.
            EStationButtonMode oldStationMode = _measurementMode.StationButtonMode;
            try
            {
                _measurementMode.StationButtonMode = EStationButtonMode.ID_SBTN_MODE_CAP_PAPER_SCAN;
                _paperInfoLauncher.Launch ();
            }
            finally
            {
                _measurementMode.StationButtonMode = oldStationMode;
            }
		}
	}
}
