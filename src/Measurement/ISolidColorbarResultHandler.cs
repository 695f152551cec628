/*
 * Handles raw solid colorbar measurement results. SetReceiverParam supplies the sheet side,
 * colorbar definitions, sheet and press geometry, colorbar location, zone generator, patch
 * collector and measurement conditions. HandleMeasurementResults reads a byte buffer, and when it
 * returns false the two error getters give a short message and a detailed one.
 */
using ColorBar;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.OutputGenerator;
using PressInterface;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement
{
	public interface ISolidColorbarResultHandler
	{
		void SetReceiverParam(
			bool bIsSheetFront,
			ColorBarDefinition[] colorBarDefinitions, 
			IJobSheetLength jobSheetInfo, 
			IPressSheetAlignment sheetAlignment, 
			EColorbarLocation colorbarLocation, 
			Press press, 
			ZoneGenerator zoneGenerator, 
			PatchMeasuredCollector patchCollector,
			EIllumObs illumObs,
			EDensityStatus densityStatus);
		bool HandleMeasurementResults(byte[] result);
		string GetHandleMeasurementResultsError();
		string GetHandleMeasurementResultsDetailError();
	}
}
