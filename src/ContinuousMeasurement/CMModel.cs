/*
 * Keeps the continuous-measurement switch in a shared mode-state object and relays four kinds of
 * notification to subscribers. Mode-change notices from the mode state are fired again to this
 * model's own mode-change subscribers. Prepare-for-measurement and measurement-request-cancelled
 * notices go out only while the mode is enabled. Retaining top-side data is announced every time
 * it is called, whatever the mode.
 */
using AlraLio.Utility;

namespace ATSII.ContinuousMeasurement
{
  public class CMModel : ICMModel
  {
    private readonly ICMModeState m_modeState;
    private event GenericEventHandler ePrepareForMeasurementHandler;
    private event GenericEventHandler eAddCMModeChangeHandler;
    private event GenericEventHandler eTopSideDataRetained;
    private event GenericEventHandler eMeasurementRequestCancelled;

    public CMModel(ICMModeState modeState)
    {
      m_modeState = modeState;
      // This is the link that lets subscribers of AddCMModeChangeHandler hear changes reported by
      // the shared mode state.
      m_modeState.AddCMModeChangeHandler(new GenericEventHandler(OnCMModeChangeHandler));
    }

    private void OnCMModeChangeHandler()
    {
      GenericEventHandlerHelper.FireEvent(eAddCMModeChangeHandler);
    }

    public bool CMModeEnabled
    {
      get
      {
        return m_modeState.CMModeEnabled;
      }
      set
      {
        // Writes straight through to the mode state; this setter fires no event itself.
        m_modeState.CMModeEnabled = value;
      }
    }

    public void PrepareForMeasurement()
    {
      // With the mode off, prepare requests are dropped, so neither presenter's prepare handler
      // runs.
      if(CMModeEnabled)
      {
        GenericEventHandlerHelper.FireEvent(ePrepareForMeasurementHandler);
      }
    }

    public void AddPrepareForMeasurementHandler(GenericEventHandler ev)
    {
      ePrepareForMeasurementHandler += ev;
    }

    public void AddCMModeChangeHandler(GenericEventHandler ev)
    {
      eAddCMModeChangeHandler += ev;
    }

    public void AddTopSideDataRetainedHandler(GenericEventHandler ev)
    {
      eTopSideDataRetained += ev;
    }

    public void RetainTopSideData()
    {
      GenericEventHandlerHelper.FireEvent(eTopSideDataRetained);
    }

    public void AddMeasurementRequestCancelledHandler(GenericEventHandler ev)
    {
      eMeasurementRequestCancelled += ev;
    }

    public void MeasurementRequestCancelled()
    {
      if(CMModeEnabled)
      {
        GenericEventHandlerHelper.FireEvent(eMeasurementRequestCancelled);
      }
    }
  }
}
