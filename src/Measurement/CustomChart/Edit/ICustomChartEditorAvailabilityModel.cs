using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart.Edit
{
    /// <summary>
    /// Raised when MappingAvailable or SaveAvailable may have changed.
    /// </summary>
    public interface ICustomChartEditorAvailabilityModel
    {
        /// <summary>
        /// Called when availability should be updated
        /// </summary>
        event GenericEventHandler AvailabilityUpdate;

        /// <summary>
        /// Determines if the mapping is available
        /// </summary>
        bool MappingAvailable { get; }

        /// <summary>
        /// Determines if the custom chart can be saved
        /// </summary>
        bool SaveAvailable { get; }
    }
}
