using AlraLio.Utility;

namespace ATSII.ContinuousMeasurement
{
  /// <summary>
  /// Whether continuous measurement mode is on, shared by its users; handlers hear when it
  /// changes.
  /// </summary>
  public interface ICMModeState
  {
    bool CMModeEnabled { get; set; }

    void AddCMModeChangeHandler(GenericEventHandler ev);
  }
}
