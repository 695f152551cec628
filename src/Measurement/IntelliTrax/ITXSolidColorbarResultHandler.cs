/*
 * Fulfils the solid color-bar result handler contract without doing any work. Setting receiver
 * parameters stores nothing, every result is reported as not handled, and both error texts are
 * empty strings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ATSII.Measurement.ZoneControl.AlignmentDetection;
using ATSII.ZoneCalculationEngine;
using ColorBar;
using PressInterface;
using AlraLio.ColorEnumerations;
using String = System.String;

namespace ATSII.Measurement.IntelliTrax
{
	public class ITXSolidColorbarResultHandler : ISolidColorbarResultHandler
	{

		public void SetReceiverParam(bool bIsSheetFront, ColorBarDefinition[] colorBarDefinitions, ATSIICore.Jobs.IJobSheetLength jobSheetInfo, ATSIICore.IPressSheetAlignment sheetAlignment, 
			ATSIICore.Jobs.EColorbarLocation colorbarLocation, Press press, ZoneGenerator zoneGenerator, ATSIICore.OutputGenerator.PatchMeasuredCollector patchCollector, 
			EIllumObs illumObs, EDensityStatus densityStatus)
		{
		}

		public bool HandleMeasurementResults(byte[] result)
		{
			// The result bytes are never read, so any input, including null, gives false.
			return false;
		}
		
		public string GetHandleMeasurementResultsError()
		{
			return "";
		}
		
		public string GetHandleMeasurementResultsDetailError()
		{
			return "";
		}
	}
}
