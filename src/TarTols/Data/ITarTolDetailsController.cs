using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using ATSIICore.Targets;

namespace ATSII.TarTols.Data
{
    /// <summary>
    /// The details part of the targets and tolerances dialog: the targets and tolerances of the
    /// selected target, under the job's colorimetric and densitometric measurement conditions.
    /// eModifyTarget asks for the target editor, eImportG7Tolerances for the G7 tolerances, and
    /// eModifiedSelectedTarget tells that a value was changed in place (with the changed target).
    /// </summary>
    public interface ITarTolDetailsController
    {
        event GenericEventHandler eModifyTarget;
        event GenericEventHandler eImportG7Tolerances;
        event GenericEventWithArgumentHandler<Target> eModifiedSelectedTarget;

        void LoadTarTolDetails(Target target, IValidPrintContrast validPrintContrast,
                               DeviceMeasurementCondition colorimetricMeasurementCondition,
                               DeviceMeasurementCondition densitometricMeasurementCondition);
    }
}
