namespace ATSII.UI
{
    //Panel clicked warnings
    //Received from:
    // - TargetsSheetInfoTopToolBar
    // - TopToolBarPanelStatsControl panels
    //Received by:
    // - ATSIIController
    //Send via:
    // - eTargetsPanelClicked
    // - eSheetInfoPanelClicked
    // - eJobInfoPanelClicked
    // - eInkandPressPanelClicked
    // - eTemperaturePanelClicked
    // - eHumidityPanelClicked
    public delegate void TargetsPanelClickedDelegate();
    /// <summary>
    /// Parameterless like TargetsPanelClickedDelegate; a click carries no data, receivers query
    /// state themselves.
    /// </summary>
    public delegate void SheetInfoPanelClickedDelegate();
    public delegate void JobInfoPanelClickedDelegate();
    public delegate void PressAndInksPanelClickedDelegate();
}
