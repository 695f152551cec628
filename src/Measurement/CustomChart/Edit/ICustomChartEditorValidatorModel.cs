/*
 * Validates a chart name, reporting the outcome through separate failed and succeeded events, and
 * checks a chart's profile parameters.
 */
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart.Edit
{
    public interface ICustomChartEditorValidatorModel
    {
        event GenericEventHandler NameValidationFailed;
        event GenericEventHandler NameValidationSucceeded;
        string OriginalName { get; set;}

        bool ValidateName(string nameToValidate);
        bool AreProfileParametersValid(ICustomTargetInputInformation chartData);
    }
}
