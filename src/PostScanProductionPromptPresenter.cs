/*
 * Reacts to a completed measurement by offering to switch to production mode when the sheet is not
 * already in it.
 */
namespace ATSII
{
    public class PostScanProductionPromptPresenter
    {
        private readonly IPostScanProductionPromptModel m_model;

        public PostScanProductionPromptPresenter(IPostScanProductionPromptModel model)
        {
            m_model = model;
            m_model.MeasurementComplete += OnMeasurementComplete;
        }

        private void OnMeasurementComplete()
        {
            // Short-circuit evaluation means no prompt appears when already in production mode,
            // and the mode changes only when the prompt returns true.
            if (!m_model.IsInProductionMode() && m_model.IsSwitchToProductionRequested())
            {
                m_model.SwitchToProduction();
            }
        }
    }
}
