using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using ATSIICore.Targets;

namespace ATSII.TarTols.Data
{
	/// <summary>
	/// Shows the targets and tolerances of the selected target in the details panel of the
	/// targets and tolerances dialog, and tells what the user does there.
	/// </summary>
	public interface ITarTolDetailsController
	{
		/// <summary>
		/// The user asks to edit the selected target in its target editor.
		/// </summary>
		event GenericEventHandler eModifyTarget;

		/// <summary>
		/// The user asks for the G7 tolerances.
		/// </summary>
		event GenericEventHandler eImportG7Tolerances;

		/// <summary>
		/// The user changed a target or tolerance of the target shown; it carries the target with
		/// the change.
		/// </summary>
		event GenericEventWithArgumentHandler<Target> eModifiedSelectedTarget;

		void LoadTarTolDetails(Target target, IValidPrintContrast validPrintContrast,
			DeviceMeasurementCondition colorimetricMeasurementCondition, DeviceMeasurementCondition densitometricMeasurementCondition);
	}
}
