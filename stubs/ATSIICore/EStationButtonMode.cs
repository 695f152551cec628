// Replacement for the maker's ATSIICore.EStationButtonMode, written from this program's calls.
namespace ATSIICore
{
    /// <summary>
    /// What the instrument's station button measures: the sheet (colour bar scan), a spot, or the
    /// paper. Spellings of one mode share a value.
    /// </summary>
    public enum EStationButtonMode
    {
        SheetMeasurementMode = 0,
        Default = 0,
        Scan = 0,
        PAPER_SCAN_MODE = 0,
        SpotMeasurementMode = 1,
        SpotMeasurement = 1,
        MeasurementModePressAndInks = 1,
        PAPER_SPOT_MODE = 1,
        PaperMeasurementMode = 2,
        MeasurementModeSheetInfo = 2,
        // The older name of the sheet info mode (ToolBarTopToolsControllerTest: the sheet info
        // panel switches to it, as the press and inks panel switches to SpotMeasurement).
        ColorBarMeasurement = 2,
        PAPER_INFO_MODE = 2,
        ID_SBTN_MODE_CAP_PAPER_SCAN = 2,
        NotActive = 3,
    }
}
