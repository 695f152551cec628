/*
 * Turns handheld instrument readings into density values for the custom chart editor.
 * StartListening records the density status and registers MeasurePaper and MeasurePaperError with
 * the device helper. Each reading's reflectance array is converted by the colour library into a
 * DENSITYSTRUCT, stored, and announced through UpdateDensities, so subscribers read the result
 * from Densities. Device errors are passed on unchanged through HandheldError. StopListening
 * unregisters the MeasurePaper callback.
 */
using System;
using System.Linq;
using ATSIICore;
using ATSIICore.Util;
using GenericGUI;
using Handheld;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.Utility;
using AlraLio.UI.Scalable.Form;

namespace ATSII.Measurement.CustomChart.Edit
{
	public class CustomChartEditorHandheldModel : ICustomChartEditorHandheldModel
	{
		private readonly IColorLib _colorLib;
		private readonly IHandheldEventHelper _device;
		private readonly System.Windows.Forms.IWin32Window _owner;
		private readonly IKeyCallThrough _keyCallThrough;
		private readonly InstrumentOptions _instrumentOptions;
		private readonly ATS2IniFile _ats2INIFile;
		private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
		private readonly ICurrentMeasurementConditionHolder _currentMeasurementConditionHolder;
		/// <summary>
		/// Set by StartListening and read by MeasurePaper, so StartListening must run before any
		/// reading arrives.
		/// </summary>
		private EDensityStatus _densityStatus;
		/// <summary>
		/// Holds the default struct value until the first reading has been converted.
		/// </summary>
		private DENSITYSTRUCT _densities;

		public event GenericEventHandler UpdateDensities;
		public event GenericErrorEventHandler HandheldError;

		public CustomChartEditorHandheldModel(IColorLib colorLib,
			IHandheldEventHelper device, System.Windows.Forms.IWin32Window owner,
			IKeyCallThrough keyCallThrough, InstrumentOptions instrumentOptions,
			ATS2IniFile ats2INIFile,
			ICurrentSystemCalSpaceType currentSystemCalSpaceType,
			ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
		{
			_colorLib = colorLib;
			_device = device;
			_owner = owner;
			_keyCallThrough = keyCallThrough;
			_instrumentOptions = instrumentOptions;
			_ats2INIFile = ats2INIFile;
			_currentSystemCalSpaceType = currentSystemCalSpaceType;
			_currentMeasurementConditionHolder = currentMeasurementConditionHolder;
		}

		public void StartListening(EDensityStatus ds)
		{
			_densityStatus  = ds;
			// The owner window, key pass-through, options, calibration space, measurement
			// condition and ini file are passed straight through to the helper.
			_device.ConfigureHandheldListener(MeasurePaper, MeasurePaperError, _owner, _keyCallThrough,
				_instrumentOptions, _currentSystemCalSpaceType, _currentMeasurementConditionHolder, _ats2INIFile);
		}

		public void StopListening()
		{
			// Unregistration is keyed by the MeasurePaper callback; the error callback is not
			// passed here.
			_device.RemoveHandheldListener(MeasurePaper);
		}

		public DENSITYSTRUCT Densities
		{
			get
			{
				return _densities;
			}
		}

		private bool MeasurePaper(EventHandheld e)
		{
			// Only the first item of e.Data is used, and Enumerable.First throws if Data is empty.
			// The stored status picks which density set the library computes.
			_densities = _colorLib.ReflToDensities(e.Data.First().GetReflectanceArray(), null, _densityStatus);
			// Fired after the field is updated, so a handler reading Densities sees the new
			// values.
			GenericEventHandlerHelper.FireEvent(UpdateDensities);
			return true;
		}

		private void MeasurePaperError(Exception handheldError)
		{
			GenericErrorEventHandlerHelper.FireEvent(HandheldError, handheldError);
		}
	}
}
