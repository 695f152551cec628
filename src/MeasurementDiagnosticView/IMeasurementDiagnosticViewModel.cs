namespace ATSII.MeasurementDiagnosticView
{
	/// <summary>
	/// Mockable interface for the model for the IMeasurementDiagnosticViewView
	/// </summary>
    public interface IMeasurementDiagnosticViewModel
    {
		/// <summary>
		/// the number of the sheet being displayed in the view
		/// </summary>
        int SheetNumber { get; }
	}
}
