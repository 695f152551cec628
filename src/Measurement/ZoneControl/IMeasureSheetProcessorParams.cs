using ATSIICore.OutputGenerator;

namespace ATSII.Measurement.ZoneControl
{
	/// <summary>
	/// Replaces both collaborators at once, before a sheet is processed.
	/// </summary>
	public interface IMeasureSheetProcessorParams
	{
		/// <summary>
		/// Sets the patch collector equal to this one
		/// </summary>
		/// <param name="patchCollector">new patch collector</param>
		void SetParams(PatchMeasuredCollector patchCollector, ZoneGenerator zoneGenerator);
	}
}
