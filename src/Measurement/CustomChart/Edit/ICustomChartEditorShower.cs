namespace ATSII.Measurement.CustomChart.Edit
{
    /// <summary>
    /// Interface to show the dialog for editing a custom chart in the ui
    /// </summary>
    public interface ICustomChartEditorShower
    {
        /// <summary>
        /// The saver is handed in so the dialog can save without knowing where charts are stored.
        /// </summary>
        void Show(ICustomTargetInputInformation chartData, ICustomChartEditorSaver saver);
    }
}
