// Stand-in for the Dundas charting control: an axis' tick marks.
namespace Dundas.Charting.WinControl
{
    public class TickMark
    {
        /// <summary>Null draws the ticks; TickMarkStyle.None draws none.</summary>
        public TickMarkStyle? Style { get; set; }
    }
}
