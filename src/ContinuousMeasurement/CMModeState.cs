using AlraLio.Utility;

namespace ATSII.ContinuousMeasurement
{
  /// <summary>
  /// Whether continuous measurement mode is on, one flag for the whole application: the top toolbar
  /// model (the options bar switches it) and the CM model share it. The mode starts off; the
  /// handlers hear every change of the flag.
  /// </summary>
  public class CMModeState : ICMModeState
  {
    private bool m_bCMModeEnabled;
    private event GenericEventHandler eCMModeChanged;

    public bool CMModeEnabled
    {
      get
      {
        return m_bCMModeEnabled;
      }
      set
      {
        if (m_bCMModeEnabled == value)
        {
          return;
        }
        m_bCMModeEnabled = value;
        GenericEventHandlerHelper.FireEvent(eCMModeChanged);
      }
    }

    public void AddCMModeChangeHandler(GenericEventHandler ev)
    {
      eCMModeChanged += ev;
    }
  }
}
