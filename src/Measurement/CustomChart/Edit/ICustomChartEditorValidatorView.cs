using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart.Edit
{
    /// <summary>
    /// This interface represents the name after it has been entered by the user.
    /// </summary>
    public interface ICustomChartEditorValidatorView
    {
        /// <summary>
        /// Raised so the entered name can be validated.
        /// </summary>
        event GenericEventHandler NameChanged;
        string ChartName { get; set; }

        /// <summary>
        /// Resets the chart name to the last saved value, if the chart name is not
        /// already the last saved value
        /// </summary>
        void RestartChartNameEntry();
    }
}
