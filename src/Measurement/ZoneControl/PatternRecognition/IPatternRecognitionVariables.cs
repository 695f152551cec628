/*
 * Receives in one call the job information that pattern recognition needs: color bar segments,
 * illum-obs, density status, both measurement conditions, ink wells, paper color, recognition
 * information and patch enabler.
 */
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ColorBar;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;

namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
	public interface IPatternRecognitionVariables
	{
		void UpdateJobInformation(IList<ColorBarSegment> colorBarSegments, EIllumObs illumObs, EDensityStatus densityStatus,
			DeviceMeasurementCondition densitimetricCondition, DeviceMeasurementCondition colorimetricCondition,
			InkWellsInterface inkWellsInterface, ColorData paperColorData, IRecognitionInformation recognitionInformation,
			PatchEnabler patchEnabler);
	}
}
