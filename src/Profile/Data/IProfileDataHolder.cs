namespace ATSII.Profile.Data
{
    /// <summary>
    /// Holds profiled data
    /// </summary>
    public interface IProfileDataHolder
    {
        /// <summary>
        /// Gets the measured profile
        /// </summary>
        MeasuredProfile ProfiledData { get; }
    }
}
