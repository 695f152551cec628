namespace ATSII.Measurement.CustomChart.Edit
{
    /// <summary>
    /// Receives an error instead of a result.
    /// </summary>
    public delegate void GenericErrorEventHandler(System.Exception error);
}
