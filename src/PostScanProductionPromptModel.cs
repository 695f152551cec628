/*
 * Turns the measurement request's finished notification into this model's MeasurementComplete
 * event, and gives the presenter the queries and the action it needs to offer a switch from
 * make-ready to production mode.
 */
using ATSII.Measurement;
using ATSIICore.Sheets;
using GenericGUI;
using AlraLio.Utility;

namespace ATSII
{
    public class PostScanProductionPromptModel : IPostScanProductionPromptModel
    {
        private readonly IMeasurementRequest m_measurementRequest;
        private readonly ISheetModeState m_sheetModeState;
        private readonly Shower m_shower;

        public event GenericEventHandler MeasurementComplete;

        public PostScanProductionPromptModel(IMeasurementRequest measurementRequest, ISheetModeState sheetModeState, Shower shower)
        {
            m_measurementRequest = measurementRequest;
            m_sheetModeState = sheetModeState;
            m_shower = shower;

            m_measurementRequest.AddMeasurementFinishedListener(OnMeasurementComplete);
        }

        public bool IsInProductionMode()
        {
            // Any sheet state other than Production counts as not in production mode.
            return m_sheetModeState.GetCurrentMode() == ESheetState.Production;
        }

        public bool IsSwitchToProductionRequested()
        {
            // Shows a localized yes/no box and returns its result. The prompt blocks until the
            // user answers.
            return m_shower.PopupYesNoMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("You_are_currently_in_Make_ready_mode__Do_you_want_to_change_to_Production_mode_"), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Switch_to_Production_Mode"));
        }

        public void SwitchToProduction()
        {
            m_sheetModeState.SetCurrentModeAsProduction();
        }

        private void OnMeasurementComplete()
        {
            GenericEventHandlerHelper.FireEvent(MeasurementComplete);
        }
    }
}
