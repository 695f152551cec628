// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore
{
    public enum EStationButtonMode
    {
        ColorBarMeasurement,
        Default,
        ID_SBTN_MODE_CAP_PAPER_SCAN,
        MeasurementModePressAndInks,
        MeasurementModeSheetInfo,
        NotActive,
        PAPER_INFO_MODE,
        PAPER_SCAN_MODE,
        PAPER_SPOT_MODE,
        PaperMeasurementMode,
        Scan,
        SheetMeasurementMode,
        SpotMeasurement,
        SpotMeasurementMode,
    }
}
