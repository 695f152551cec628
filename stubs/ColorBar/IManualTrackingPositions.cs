// Replacement for the maker's ColorBar.IManualTrackingPositions, written from this program's calls.
namespace ColorBar
{
    /// <summary>
    /// The start and end points (millimetres on the sheet) of a bar's manual tracking line, used
    /// when the instrument is told where the bar is instead of finding it.
    /// </summary>
    public interface IManualTrackingPositions
    {
        double X1Position { get; set; }
        double X2Position { get; set; }
        double Y1Position { get; set; }
        double Y2Position { get; set; }
    }
}
