using AlraLio.Utility;

namespace ATSII.ContinuousMeasurement
{
    /// <summary>
    /// Whether continuous measurement (front and back side of a perfecting job measured one after
    /// the other) is on; the state the CM model and the top toolbar share. The handlers added are
    /// told each time the mode changes.
    /// </summary>
    public interface ICMModeState
    {
        bool CMModeEnabled { get; set; }

        void AddCMModeChangeHandler(GenericEventHandler ev);
    }
}
