/*
 * Checks a handheld spot device against a job's colorimetric and densitometric measurement
 * conditions, and launches the collector dialog. The query methods decide whether the device can
 * serve the job, whether it needs further readings, or whether its switch is in the wrong
 * position. The two message methods supply the matching user text for a handheld event.
 */
using AlraLio.ColorEnumerations;
using System.Windows.Forms;
using AlraLio.Utility;
using ATSIICore;
using ATSIICore.Util;
using HandheldWrapper = Handheld;

namespace ATSII.Handheld
{
	public interface IMxSpotMeasurementController
	{
		bool DoesDeviceSupportJobRequirements(DeviceMeasurementCondition colorMeasCond, DeviceMeasurementCondition densMeasCond);
		bool DoesJobRequireAdditionalMeasurements(HandheldWrapper.EventHandheld eventHandheld, DeviceMeasurementCondition colorMeasCond, DeviceMeasurementCondition densMeasCond);
		bool IsDeviceWrongSwitchPosition(HandheldWrapper.EventHandheld eventHandheld, DeviceMeasurementCondition colorMeasCond, DeviceMeasurementCondition densMeasCond);
		string GetMessageForWrongSwitchPositionForMeasCondition(HandheldWrapper.EventHandheld eventHandheld);
		string GetMessageForMoveSwitchPositionForAdditionalMeasurement(HandheldWrapper.EventHandheld eventHandheld);

		/// <summary>
		/// Takes the incoming handheld event together with the system illuminant, density status,
		/// calibration space, instrument options and INI settings, and returns a handheld event of
		/// the same type.
		/// </summary>
		HandheldWrapper.EventHandheld LaunchHandheldMeasurementCollector(
			IWin32Window parent, 
			HandheldWrapper.EventHandheld eventHandheld, 
			ICurrentMeasurementConditionHolder measurementConditionHolder, 
			EIllumObs systemIllumObs,
			EDensityStatus systemDensityStatus,
			HandheldWrapper.IHandheldEventHelper handheldEventHelper,
			InstrumentOptions instrumentOptions,
            ATS2IniFile ats2INIFile,
			ICurrentSystemCalSpaceType currentSystemCalSpaceType,
			string titleText);
	}
}
